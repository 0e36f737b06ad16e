// Small stand-in replacement for the ColorMine package's members that the app calls, written from its callers.
// IColorSpace and the shared To<T>() conversion: every space converts through Rgb.
namespace ColorMine.ColorSpaces
{
    /// <summary>
    /// A colour in some colour space that can be converted to and from Rgb.
    /// </summary>
    public interface IColorSpace
    {
        /// <summary>Sets this colour from an Rgb colour.</summary>
        void Initialize(Rgb color);

        /// <summary>Converts this colour to another colour space.</summary>
        T To<T>() where T : IColorSpace, new();
    }

    /// <summary>
    /// Base class holding the conversion between spaces (through Rgb).
    /// </summary>
    public abstract class ColorSpace : IColorSpace
    {
        public abstract void Initialize(Rgb color);

        public abstract Rgb ToRgb();

        public T To<T>() where T : IColorSpace, new()
        {
            if (typeof(T) == GetType())
            {
                return (T)MemberwiseClone();
            }

            T result = new T();
            result.Initialize(ToRgb());
            return result;
        }
    }
}
