/*
 * Gathers static helpers built around cube state strings. They cover named pattern states,
 * localized pattern names, inversion of space-separated move sequences, an error dialog, and a
 * search that re-orders stickers within faces. The two dictionaries and GetPatternName describe
 * the same 25 patterns: the number a name maps to in PreDefinedPatternStateIndices is the case
 * GetPatternName uses for it. CorrectRotation drives RotateFace through every combination of
 * per-face turns. It hands each candidate string to FridrichSolver until the solver reports the
 * cube solved.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CubeXdotNET;
using System;
using System.Collections.Generic;

namespace CubeX
{
    public class CubeXUtilities
    {
        /// <summary>
        /// Maps each pattern name to a cube state string, read in the layout RotateFace indexes as
        /// face*9 + position. Its keys must stay identical to those of
        /// PreDefinedPatternStateIndices.
        /// </summary>
        public static readonly Dictionary<string, string> PreDefinedPatternStates = new Dictionary<string, string>
        {
            {"Checkerboard", "gogogogogoyoyoyoyobrbrbrbrbrwrwrwrwrygygygygywbwbwbwbw"},
            {"CheckerboardII", "gbgbgbgbgororororobgbgbgbgbrororororywywywywywywywywyw"},
            {"FacingCheckerboards", "gggggggggororororobbbbbbbbbrororororyyyyyyyyywwwwwwwww"},
            {"Wire", "bbgggggbborrooorroggbbbbbggroorrrooryyyyyyyyywwwwwwwww"},
            {"Spiral", "oogoggoooooyyoyyyyrrrrbbrrbwwwwrwrrwggygyygggwbbwwbbbb"},
            {"Stripes", "rgorgorgobogbogbogobrobrobrgrbgrbgrbyyyyyyyyywwwwwwwww"},
            {"Cross", "ogogggogogogooogogrbrbbbrbrbrbrrrbrbwywyyywywywywwwywy"},
            {"CrossII", "ygygggygygogooogogwbwbbbwbwbrbrrrbrboyoyyyoyorwrwwwrwr"},
            {"CubeInCube", "oggoggoooooyooyyyyrrrrbbrbbwwwrrwrrwgyygyygggwwbwwbbbb"},
            {"CubeInCubeInCube", "ygoyggyyyyogooggggwwwwbbwbrbbbrrbwrboygoyyooobwrwwrrrr"},
            {"Anaconda", "oooggoogoyyyyooyoyrbrbbrrrrwrwwrrwwwgggyyggygbbbbwwbwb"},
            {"Python", "ogoggooooggggoogogrbrbbrrrrbbbbrrbrbwwwyyywwwywyywyywy"},
            {"FourSpots", "bbbbgbbbbrrrrorrrrggggbggggoooorooooyyyyyyyyywwwwwwwww"},
            {"SixSpots", "oooogooooyyyyoyyyyrrrrbrrrrwwwwrwwwwggggyggggbbbbwbbbb"},
            {"Twister", "ygggggyyyoogooggogwbwwbbwbbbbbrrrrrboyyyyyooowwrwwrrwr"},
            {"Tetris", "orrogroorywwyowyywroorborroywwyrwyywbbbgybgggbbbgwbggg"},
            {"BlackMamba", "wwwgggwwwbbbooobbbybyybyybygrggrrgggoooyyooyorwrwwrrrr"},
            {"GreenMamba", "wwwgggwwwbbbooobbbyyybbyybygrggrrgggoyooyooyorwrwwrrrr"},
            {"SixTs", "gggbgbbgborroooorrgbggbgbbbroorrrrooyyywywwywwwwywyywy"},
            {"TwistedPeaks", "googgogggyyoyooooobbbbbrbrrrrrwrrwwryggyygyyybbwbwwwww"},
            {"ExchangedPeaks", "grrggrgggbbobooooobbbbboboorrrgrrggrywwyywyyyyywywwwww"},
            {"ChickenFeet", "yygygyyyyogggoggggwwwwbwwwbbbbbrbrbbooyoyoooowrrrwrrrr"},
            {"DuckFeet", "yygggyygyogggoogogwbwbbwwwbbrbbrrrbbooyyyooyowrrrwwrwr"},
            {"Pillars", "bgobgobgogobgobgobobgobgobgyyyrrrwwwwwwyyyrrrrrrwwwyyy"},
            {"TheSuperflip", "gygrgogwgoyogobowobybobrbwbryrbrgrwryoybygyrywrwbwgwow"}
        };
        /// <summary>
        /// Gives each pattern its number from 0 to 24, which is the value GetPatternName switches
        /// on to fetch the localized name. A new pattern needs an entry here, an entry in
        /// PreDefinedPatternStates and a matching case there.
        /// </summary>
        public static readonly Dictionary<string, int> PreDefinedPatternStateIndices = new Dictionary<string, int>
        {
            {"Checkerboard", 0},
            {"CheckerboardII", 1},
            {"FacingCheckerboards", 2},
            {"Wire", 3},
            {"Spiral", 4},
            {"Stripes", 5},
            {"Cross", 6},
            {"CrossII", 7},
            {"CubeInCube", 8},
            {"CubeInCubeInCube", 9},
            {"Anaconda", 10},
            {"Python", 11},
            {"FourSpots", 12},
            {"SixSpots", 13},
            {"Twister", 14},
            {"Tetris", 15},
            {"BlackMamba", 16},
            {"GreenMamba", 17},
            {"SixTs", 18},
            {"TwistedPeaks", 19},
            {"ExchangedPeaks", 20},
            {"ChickenFeet", 21},
            {"DuckFeet", 22},
            {"Pillars", 23},
            {"TheSuperflip", 24}
        };

        /// <summary>
        /// Builds the inverse of the first Length moves by walking them from last to first and
        /// inverting each one, so the result undoes them. For example, InvertAlg("R U2 F'", 3)
        /// yields "F U2 R' ", with a trailing space after the last move. Length must not exceed the
        /// number of tokens from splitting on single spaces, or Moves[i] throws; tokens past Length
        /// are ignored.
        /// </summary>
        public static string InvertAlg(string Solution, int Length)
        {
            string tmp = "";
            var Moves = Solution.Split(' ');
            for (int i = Length - 1; i > -1; i--)
            {
                // Trim removes stray whitespace such as a line ending attached to a token, so the
                // length and second-character checks in InvertMove see only the move itself.
                tmp += InvertMove(Moves[i].Trim()) + " ";
            }
            return tmp;
        }

        /// <summary>
        /// Inverts one move by looking at its length and second character. "R" becomes "R'" and
        /// "R'" becomes "R". A longer move whose second character is not a prime, such as "R2" or
        /// "Rw'", comes back unchanged; for a half turn this holds because it is its own inverse.
        /// An empty string reaches Move[1] and throws.
        /// </summary>
        public static string InvertMove(string Move)
        {
            if (Move.Length == 1)
            {
                return Move + "'";
            }
            else if (Move[1] == '\'')
            {
                // Only the first character is kept, so this branch assumes a one-letter face
                // followed by the prime.
                return Move[0] + "";
            }
            else
            {
                return Move;
            }
        }

        /// <summary>
        /// Resolves an index from 0 to 24 to a localized name through the application context's
        /// resources, using the numbers in PreDefinedPatternStateIndices. Any other index returns a
        /// fixed literal instead of a resource string.
        /// </summary>
        public static string GetPatternName(int index)
        {
            switch (index)
            {
                case 0:
                    return Application.Context.Resources.GetString(Resource.String.checkerboard);
                case 1:
                    return Application.Context.Resources.GetString(Resource.String.checkerboardII);
                case 2:
                    return Application.Context.Resources.GetString(Resource.String.facingCheckerboards);
                case 3:
                    return Application.Context.Resources.GetString(Resource.String.wire);
                case 4:
                    return Application.Context.Resources.GetString(Resource.String.spiral);
                case 5:
                    return Application.Context.Resources.GetString(Resource.String.stripes);
                case 6:
                    return Application.Context.Resources.GetString(Resource.String.cross);
                case 7:
                    return Application.Context.Resources.GetString(Resource.String.crossII);
                case 8:
                    return Application.Context.Resources.GetString(Resource.String.cubeInCube);
                case 9:
                    return Application.Context.Resources.GetString(Resource.String.cubeInCubeInCube);
                case 10:
                    return Application.Context.Resources.GetString(Resource.String.anaconda);
                case 11:
                    return Application.Context.Resources.GetString(Resource.String.python);
                case 12:
                    return Application.Context.Resources.GetString(Resource.String.fourSpots);
                case 13:
                    return Application.Context.Resources.GetString(Resource.String.sixSpots);
                case 14:
                    return Application.Context.Resources.GetString(Resource.String.twister);
                case 15:
                    return Application.Context.Resources.GetString(Resource.String.tetris);
                case 16:
                    return Application.Context.Resources.GetString(Resource.String.blackMamba);
                case 17:
                    return Application.Context.Resources.GetString(Resource.String.greenMamba);
                case 18:
                    return Application.Context.Resources.GetString(Resource.String.sixTs);
                case 19:
                    return Application.Context.Resources.GetString(Resource.String.twistedPeaks);
                case 20:
                    return Application.Context.Resources.GetString(Resource.String.exchangedPeaks);
                case 21:
                    return Application.Context.Resources.GetString(Resource.String.chickenFeet);
                case 22:
                    return Application.Context.Resources.GetString(Resource.String.duckFeet);
                case 23:
                    return Application.Context.Resources.GetString(Resource.String.pillars);
                case 24:
                    return Application.Context.Resources.GetString(Resource.String.theSuperflip);
                default:
                    return "Ay";
            }
        }

        /// <summary>
        /// Shows a one-button error dialog that names the already-used Name, styled with the given
        /// typeface. The that argument must be an Activity, because it is cast to one for its
        /// layout inflater and its finishing state.
        /// </summary>
        public static void ShowAlreadySavedDailog(Context that, Typeface tf, string Name)
        {
            // With a null root, the inflated layout's own root layout parameters are not applied;
            // the view is handed to the builder below instead.
            View soundView = ((Activity)that).LayoutInflater.Inflate(Resource.Layout.ClockLayout, null);
            AlertDialog.Builder soundBuild = new AlertDialog.Builder(that);

            soundBuild.SetView(soundView);
            AlertDialog NewPatternBuild = soundBuild.Create();
            // A transparent window background lets the inflated layout supply the dialog's visible
            // shape. The window exists once Create has returned the dialog.
            NewPatternBuild.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            TextView Heading = soundView.FindViewById<TextView>(Resource.Id.PrefsHeading);
            Heading.SetTextSize(ComplexUnitType.Sp, 20);
            Heading.SetTypeface(tf, TypefaceStyle.Bold);
            Heading.Text = that.Resources.GetString(Resource.String.error);

            TextView Message = soundView.FindViewById<TextView>(Resource.Id.ClockLayoutMessage);
            Message.SetTextSize(ComplexUnitType.Sp, 14);
            Message.SetTypeface(tf, TypefaceStyle.Bold);
            // The message is the localized prefix followed by the name in single quotes and a full
            // stop, for example prefix + " 'Mine'.".
            Message.Text = that.Resources.GetString(Resource.String.aGridWithTheName) + " '" + Name + "'.";

            TextView OkRight = soundView.FindViewById<TextView>(Resource.Id.TenButton);
            OkRight.SetTextSize(ComplexUnitType.Sp, 14);
            OkRight.SetTypeface(tf, TypefaceStyle.Bold);
            // The single button only dismisses the dialog and does nothing else.
            OkRight.Click += (a, b) =>
            {
                if (!((Activity)that).IsFinishing)
                {
                    NewPatternBuild.Dismiss();
                }
            };

            // Showing or dismissing a dialog for an activity that is finishing can fail because
            // its window is going away. Both calls are therefore skipped in that state.
            if (!((Activity)that).IsFinishing)
            {
                NewPatternBuild.Show();
            }
        }

        /// <summary>
        /// Tries all 4^6 = 4096 combinations of turns (0 to 3 per face). It returns the first
        /// rotated string for which a fresh FridrichSolver reports IsSolved after Solve, or null if
        /// none does. The first candidate has every turn at 0, so input that already passes comes
        /// back unchanged after a single solver run.
        /// </summary>
        public static string CorrectRotation(string Current)
        {
            for (int GreenFace = 0; GreenFace < 4; GreenFace++)
            {
                for (int OrangeFace = 0; OrangeFace < 4; OrangeFace++)
                {
                    for (int BlueFace = 0; BlueFace < 4; BlueFace++)
                    {
                        for (int RedFace = 0; RedFace < 4; RedFace++)
                        {
                            for (int YellowFace = 0; YellowFace < 4; YellowFace++)
                            {
                                for (int WhiteFace = 0; WhiteFace < 4; WhiteFace++)
                                {
                                    // Arguments are passed by position, so WhiteFace lands in
                                    // RotateFace's greenFace parameter, YellowFace in orangeFace,
                                    // and so on. Because every combination is tried, this only
                                    // affects which passing candidate is found first.
                                    string Rotater = RotateFace(Current, WhiteFace, YellowFace, RedFace, BlueFace, OrangeFace, GreenFace);
                                    // A new solver is built for every candidate, so in the worst
                                    // case 4096 solves run before null is returned.
                                    FridrichSolver fridrichSolver = new FridrichSolver(Rotater);
                                    fridrichSolver.Solve();
                                    if (fridrichSolver.IsSolved)
                                    {
                                        return Rotater;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Re-orders the nine characters inside each face block independently, where face k
        /// occupies indices k*9 to k*9+8. Neighbouring faces are never touched, and the centre at
        /// k*9+4 never moves. For each face, 1 is a quarter turn, 2 a half turn and 3 the opposite
        /// quarter turn; 0 or any other value leaves the face as it is. Every face given a turn
        /// from 1 to 3 needs all nine of its characters present in CubeString, or indexing throws.
        /// </summary>
        public static string RotateFace(string CubeString, int greenFace, int orangeFace, int blueFace, int redFace, int yellowFace, int whiteFace)
        {

            char Helper1, Helper2;
            // The edits go into a fresh character array, so CubeString itself stays unchanged.
            char[] Cube = CubeString.ToCharArray();

            switch (greenFace)
            {
                // Turn 1 moves corners 6→0→2→8→6 and edges 3→1→5→7→3, so a face reading 012345678
                // becomes 630741852. Helper1 and Helper2 hold the two values overwritten first,
                // and they are written back at the end of each cycle.
                case 1:
                    Helper1 = Cube[0*9 + 0];
                    Helper2 = Cube[0*9 + 1];
                    Cube[0*9 + 0] = Cube[0*9 + 6];
                    Cube[0*9 + 1] = Cube[0*9 + 3];
                    Cube[0*9 + 6] = Cube[0*9 + 8];
                    Cube[0*9 + 3] = Cube[0*9 + 7];
                    Cube[0*9 + 8] = Cube[0*9 + 2];
                    Cube[0*9 + 7] = Cube[0*9 + 5];
                    Cube[0*9 + 2] = Helper1;
                    Cube[0*9 + 5] = Helper2;
                    break;
                // Turn 2 runs the turn-1 cycle twice, which sends each sticker to the opposite
                // slot: 012345678 becomes 876543210.
                case 2:
                    Helper1 = Cube[0*9 + 0];
                    Helper2 = Cube[0*9 + 1];
                    Cube[0*9 + 0] = Cube[0*9 + 6];
                    Cube[0*9 + 1] = Cube[0*9 + 3];
                    Cube[0*9 + 6] = Cube[0*9 + 8];
                    Cube[0*9 + 3] = Cube[0*9 + 7];
                    Cube[0*9 + 8] = Cube[0*9 + 2];
                    Cube[0*9 + 7] = Cube[0*9 + 5];
                    Cube[0*9 + 2] = Helper1;
                    Cube[0*9 + 5] = Helper2;

                    Helper1 = Cube[0*9 + 0];
                    Helper2 = Cube[0*9 + 1];
                    Cube[0*9 + 0] = Cube[0*9 + 6];
                    Cube[0*9 + 1] = Cube[0*9 + 3];
                    Cube[0*9 + 6] = Cube[0*9 + 8];
                    Cube[0*9 + 3] = Cube[0*9 + 7];
                    Cube[0*9 + 8] = Cube[0*9 + 2];
                    Cube[0*9 + 7] = Cube[0*9 + 5];
                    Cube[0*9 + 2] = Helper1;
                    Cube[0*9 + 5] = Helper2;
                    break;
                // Turn 3 runs the cycle the other way (2→0, 5→1 and so on), which undoes turn 1:
                // 012345678 becomes 258147036.
                case 3:
                    Helper1 = Cube[0*9 + 0];
                    Helper2 = Cube[0*9 + 1];
                    Cube[0*9 + 0] = Cube[0*9 + 2];
                    Cube[0*9 + 1] = Cube[0*9 + 5];
                    Cube[0*9 + 2] = Cube[0*9 + 8];
                    Cube[0*9 + 5] = Cube[0*9 + 7];
                    Cube[0*9 + 8] = Cube[0*9 + 6];
                    Cube[0*9 + 7] = Cube[0*9 + 3];
                    Cube[0*9 + 6] = Helper1;
                    Cube[0*9 + 3] = Helper2;
                    break;
            }

            // Face 1 (indices 9 to 17) uses the same three mappings as face 0. In turn 3 the saves
            // and writes are only listed in a different order, and the result is the same.
            switch (orangeFace)
            {
                case 1:
                    Helper1 = Cube[1*9 + 0];
                    Helper2 = Cube[1*9 + 1];
                    Cube[1*9 + 0] = Cube[1*9 + 6];
                    Cube[1*9 + 1] = Cube[1*9 + 3];
                    Cube[1*9 + 6] = Cube[1*9 + 8];
                    Cube[1*9 + 3] = Cube[1*9 + 7];
                    Cube[1*9 + 8] = Cube[1*9 + 2];
                    Cube[1*9 + 7] = Cube[1*9 + 5];
                    Cube[1*9 + 2] = Helper1;
                    Cube[1*9 + 5] = Helper2;
                    break;
                case 2:
                    Helper1 = Cube[1*9 + 0];
                    Helper2 = Cube[1*9 + 1];
                    Cube[1*9 + 0] = Cube[1*9 + 6];
                    Cube[1*9 + 1] = Cube[1*9 + 3];
                    Cube[1*9 + 6] = Cube[1*9 + 8];
                    Cube[1*9 + 3] = Cube[1*9 + 7];
                    Cube[1*9 + 8] = Cube[1*9 + 2];
                    Cube[1*9 + 7] = Cube[1*9 + 5];
                    Cube[1*9 + 2] = Helper1;
                    Cube[1*9 + 5] = Helper2;

                    Helper1 = Cube[1*9 + 0];
                    Helper2 = Cube[1*9 + 1];
                    Cube[1*9 + 0] = Cube[1*9 + 6];
                    Cube[1*9 + 1] = Cube[1*9 + 3];
                    Cube[1*9 + 6] = Cube[1*9 + 8];
                    Cube[1*9 + 3] = Cube[1*9 + 7];
                    Cube[1*9 + 8] = Cube[1*9 + 2];
                    Cube[1*9 + 7] = Cube[1*9 + 5];
                    Cube[1*9 + 2] = Helper1;
                    Cube[1*9 + 5] = Helper2;
                    break;
                case 3:
                    Helper2 = Cube[1*9 + 1];
                    Helper1 = Cube[1*9 + 0];
                    Cube[1*9 + 1] = Cube[1*9 + 5];
                    Cube[1*9 + 0] = Cube[1*9 + 2];
                    Cube[1*9 + 5] = Cube[1*9 + 7];
                    Cube[1*9 + 2] = Cube[1*9 + 8];
                    Cube[1*9 + 7] = Cube[1*9 + 3];
                    Cube[1*9 + 8] = Cube[1*9 + 6];
                    Cube[1*9 + 3] = Helper2;
                    Cube[1*9 + 6] = Helper1;
                    break;
            }

            // Face 2 (indices 18 to 26) repeats the same three mappings.
            switch (blueFace)
            {
                case 1:
                    Helper1 = Cube[2*9 + 0];
                    Helper2 = Cube[2*9 + 1];
                    Cube[2*9 + 0] = Cube[2*9 + 6];
                    Cube[2*9 + 1] = Cube[2*9 + 3];
                    Cube[2*9 + 6] = Cube[2*9 + 8];
                    Cube[2*9 + 3] = Cube[2*9 + 7];
                    Cube[2*9 + 8] = Cube[2*9 + 2];
                    Cube[2*9 + 7] = Cube[2*9 + 5];
                    Cube[2*9 + 2] = Helper1;
                    Cube[2*9 + 5] = Helper2;
                    break;
                case 2:
                    Helper1 = Cube[2*9 + 0];
                    Helper2 = Cube[2*9 + 1];
                    Cube[2*9 + 0] = Cube[2*9 + 6];
                    Cube[2*9 + 1] = Cube[2*9 + 3];
                    Cube[2*9 + 6] = Cube[2*9 + 8];
                    Cube[2*9 + 3] = Cube[2*9 + 7];
                    Cube[2*9 + 8] = Cube[2*9 + 2];
                    Cube[2*9 + 7] = Cube[2*9 + 5];
                    Cube[2*9 + 2] = Helper1;
                    Cube[2*9 + 5] = Helper2;

                    Helper1 = Cube[2*9 + 0];
                    Helper2 = Cube[2*9 + 1];
                    Cube[2*9 + 0] = Cube[2*9 + 6];
                    Cube[2*9 + 1] = Cube[2*9 + 3];
                    Cube[2*9 + 6] = Cube[2*9 + 8];
                    Cube[2*9 + 3] = Cube[2*9 + 7];
                    Cube[2*9 + 8] = Cube[2*9 + 2];
                    Cube[2*9 + 7] = Cube[2*9 + 5];
                    Cube[2*9 + 2] = Helper1;
                    Cube[2*9 + 5] = Helper2;
                    break;
                case 3:
                    Helper2 = Cube[2*9 + 1];
                    Helper1 = Cube[2*9 + 0];
                    Cube[2*9 + 1] = Cube[2*9 + 5];
                    Cube[2*9 + 0] = Cube[2*9 + 2];
                    Cube[2*9 + 5] = Cube[2*9 + 7];
                    Cube[2*9 + 2] = Cube[2*9 + 8];
                    Cube[2*9 + 7] = Cube[2*9 + 3];
                    Cube[2*9 + 8] = Cube[2*9 + 6];
                    Cube[2*9 + 3] = Helper2;
                    Cube[2*9 + 6] = Helper1;
                    break;
            }

            // Face 3 (indices 27 to 35) repeats them as well.
            switch (redFace)
            {
                case 1:
                    Helper1 = Cube[3*9 + 0];
                    Helper2 = Cube[3*9 + 1];
                    Cube[3*9 + 0] = Cube[3*9 + 6];
                    Cube[3*9 + 1] = Cube[3*9 + 3];
                    Cube[3*9 + 6] = Cube[3*9 + 8];
                    Cube[3*9 + 3] = Cube[3*9 + 7];
                    Cube[3*9 + 8] = Cube[3*9 + 2];
                    Cube[3*9 + 7] = Cube[3*9 + 5];
                    Cube[3*9 + 2] = Helper1;
                    Cube[3*9 + 5] = Helper2;
                    break;
                case 2:
                    Helper1 = Cube[3*9 + 0];
                    Helper2 = Cube[3*9 + 1];
                    Cube[3*9 + 0] = Cube[3*9 + 6];
                    Cube[3*9 + 1] = Cube[3*9 + 3];
                    Cube[3*9 + 6] = Cube[3*9 + 8];
                    Cube[3*9 + 3] = Cube[3*9 + 7];
                    Cube[3*9 + 8] = Cube[3*9 + 2];
                    Cube[3*9 + 7] = Cube[3*9 + 5];
                    Cube[3*9 + 2] = Helper1;
                    Cube[3*9 + 5] = Helper2;

                    Helper1 = Cube[3*9 + 0];
                    Helper2 = Cube[3*9 + 1];
                    Cube[3*9 + 0] = Cube[3*9 + 6];
                    Cube[3*9 + 1] = Cube[3*9 + 3];
                    Cube[3*9 + 6] = Cube[3*9 + 8];
                    Cube[3*9 + 3] = Cube[3*9 + 7];
                    Cube[3*9 + 8] = Cube[3*9 + 2];
                    Cube[3*9 + 7] = Cube[3*9 + 5];
                    Cube[3*9 + 2] = Helper1;
                    Cube[3*9 + 5] = Helper2;
                    break;
                case 3:
                    Helper1 = Cube[3*9 + 0];
                    Helper2 = Cube[3*9 + 1];
                    Cube[3*9 + 0] = Cube[3*9 + 2];
                    Cube[3*9 + 1] = Cube[3*9 + 5];
                    Cube[3*9 + 2] = Cube[3*9 + 8];
                    Cube[3*9 + 5] = Cube[3*9 + 7];
                    Cube[3*9 + 8] = Cube[3*9 + 6];
                    Cube[3*9 + 7] = Cube[3*9 + 3];
                    Cube[3*9 + 6] = Helper1;
                    Cube[3*9 + 3] = Helper2;
                    break;
            }

            // Face 4 (indices 36 to 44) saves positions 0 and 3 and lists its edge moves in
            // another order. Turn 1 still gives 630741852 and turn 3 gives 258147036 for a face
            // reading 012345678. Turn 2 runs the turn-3 cycle twice, which lands on the same half
            // turn, 876543210.
            switch (yellowFace)
            {
                case 1:
                    Helper1 = Cube[4*9 + 0];
                    Helper2 = Cube[4*9 + 3];
                    Cube[4*9 + 0] = Cube[4*9 + 6];
                    Cube[4*9 + 3] = Cube[4*9 + 7];
                    Cube[4*9 + 6] = Cube[4*9 + 8];
                    Cube[4*9 + 7] = Cube[4*9 + 5];
                    Cube[4*9 + 8] = Cube[4*9 + 2];
                    Cube[4*9 + 5] = Cube[4*9 + 1];
                    Cube[4*9 + 2] = Helper1;
                    Cube[4*9 + 1] = Helper2;
                    break;
                case 2:
                    Helper1 = Cube[4*9 + 0];
                    Helper2 = Cube[4*9 + 3];
                    Cube[4*9 + 0] = Cube[4*9 + 2];
                    Cube[4*9 + 3] = Cube[4*9 + 1];
                    Cube[4*9 + 2] = Cube[4*9 + 8];
                    Cube[4*9 + 1] = Cube[4*9 + 5];
                    Cube[4*9 + 8] = Cube[4*9 + 6];
                    Cube[4*9 + 5] = Cube[4*9 + 7];
                    Cube[4*9 + 6] = Helper1;
                    Cube[4*9 + 7] = Helper2;

                    Helper1 = Cube[4*9 + 0];
                    Helper2 = Cube[4*9 + 3];
                    Cube[4*9 + 0] = Cube[4*9 + 2];
                    Cube[4*9 + 3] = Cube[4*9 + 1];
                    Cube[4*9 + 2] = Cube[4*9 + 8];
                    Cube[4*9 + 1] = Cube[4*9 + 5];
                    Cube[4*9 + 8] = Cube[4*9 + 6];
                    Cube[4*9 + 5] = Cube[4*9 + 7];
                    Cube[4*9 + 6] = Helper1;
                    Cube[4*9 + 7] = Helper2;
                    break;
                case 3:
                    Helper1 = Cube[4*9 + 0];
                    Helper2 = Cube[4*9 + 3];
                    Cube[4*9 + 0] = Cube[4*9 + 2];
                    Cube[4*9 + 3] = Cube[4*9 + 1];
                    Cube[4*9 + 2] = Cube[4*9 + 8];
                    Cube[4*9 + 1] = Cube[4*9 + 5];
                    Cube[4*9 + 8] = Cube[4*9 + 6];
                    Cube[4*9 + 5] = Cube[4*9 + 7];
                    Cube[4*9 + 6] = Helper1;
                    Cube[4*9 + 7] = Helper2;
                    break;
            }

            // Face 5 (indices 45 to 53) follows the same mappings, with the two saved values taken
            // from positions 1 and 0 rather than 0 and 1.
            switch (whiteFace)
            {
                case 1:
                    Helper1 = Cube[5 * 9 + 1];
                    Helper2 = Cube[5 * 9 + 0];
                    Cube[5*9+1] = Cube[5*9+3];
                    Cube[5*9+0] = Cube[5*9+6];
                    Cube[5*9+3] = Cube[5*9+7];
                    Cube[5*9+6] = Cube[5*9+8];
                    Cube[5*9+7] = Cube[5*9+5];
                    Cube[5*9+8] = Cube[5*9+2];
                    Cube[5*9+5] = Helper1;
                    Cube[5*9+2] = Helper2;
                    break;
                case 2:
                    Helper1 = Cube[5 * 9 + 1];
                    Helper2 = Cube[5 * 9 + 0];
                    Cube[5* 9 + 1] = Cube[5 * 9 + 3];
                    Cube[5 * 9 + 0] = Cube[5 * 9 + 6];
                    Cube[5 * 9 + 3] = Cube[5 * 9 + 7];
                    Cube[5 * 9 + 6] = Cube[5 * 9 + 8];
                    Cube[5 * 9 + 7] = Cube[5 * 9 + 5];
                    Cube[5 * 9 + 8] = Cube[5 * 9 + 2];
                    Cube[5 * 9 + 5] = Helper1;
                    Cube[5 * 9 + 2] = Helper2;

                    Helper1 = Cube[5 * 9 + 1];
                    Helper2 = Cube[5 * 9 + 0];
                    Cube[5 * 9 + 1] = Cube[5 * 9 + 3];
                    Cube[5 * 9 + 0] = Cube[5 * 9 + 6];
                    Cube[5 * 9 + 3] = Cube[5 * 9 + 7];
                    Cube[5 * 9 + 6] = Cube[5 * 9 + 8];
                    Cube[5 * 9 + 7] = Cube[5 * 9 + 5];
                    Cube[5 * 9 + 8] = Cube[5 * 9 + 2];
                    Cube[5 * 9 + 5] = Helper1;
                    Cube[5 * 9 + 2] = Helper2;
                    break;
                case 3:
                    Helper2 = Cube[5 * 9 + 1];
                    Helper1 = Cube[5 * 9 + 0];
                    Cube[5 * 9 + 1] = Cube[5 * 9 + 5];
                    Cube[5 * 9 + 0] = Cube[5 * 9 + 2];
                    Cube[5 * 9 + 5] = Cube[5 * 9 + 7];
                    Cube[5 * 9 + 2] = Cube[5 * 9 + 8];
                    Cube[5 * 9 + 7] = Cube[5 * 9 + 3];
                    Cube[5 * 9 + 8] = Cube[5 * 9 + 6];
                    Cube[5 * 9 + 3] = Helper2;
                    Cube[5 * 9 + 6] = Helper1;
                    break;
            }

            return new string(Cube);
        }
    }
}
