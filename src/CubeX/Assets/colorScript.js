// Sticker colours of the 3D cube. SolveUI.SetCuberColors writes this file as cuber/scripts/colors.js,
// with <code1> to <code6> replaced by the front, up, right, down, left and back colours.
var CubeColors = {
    front: '<code1>',
    up: '<code2>',
    right: '<code3>',
    down: '<code4>',
    left: '<code5>',
    back: '<code6>'
};
