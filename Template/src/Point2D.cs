/*
 * Stores a 2D point with invariant-culture text conversion: ToString writes "x,y", and TryParse or
 * StringToPoint read that form back, while TryParsePoint2D expects three comma-separated values
 * and keeps only the first two.
 */
using System.Globalization;
using System.Linq;

namespace Template
{
    public struct Point2D
    {
        private double _x;
        private double _y;

        /// <summary>
        /// create a point
        /// </summary>
        /// <param name="x">Abscissa of the point</param>
        /// <param name="y">Ordonee of the point</param>
        public Point2D(double x = 0, double y = 0)
        {
            _x = x;
            _y = y;
        }

        public double X
        {
            get => _x;
            set => _x = value;
        }

        public double Y
        {
            get => _y;
            set => _y = value;
        }

        public static bool TryParsePoint2D(string input, out double x, out double y)
        {
            // Exactly three parts are required, so "1.5,2,0" gives x 1.5 and y 2 while "1.5,2"
            // fails; the third part is never parsed. When the second number fails, x still holds
            // the first.
            x = y = 0.0;

            if (string.IsNullOrWhiteSpace(input))
                return false;

            string[] parts = input.Split(',');
            if (parts.Length != 3)
                return false;

            return double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
        }

        public static Point2D StringToPoint(string value)
        {
            // Fewer than two parts or an unparsable number throws, and parts beyond the second are
            // ignored.
            var parts = value.Split(',').ToList();
            return new Point2D(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            // The invariant culture keeps the decimal separator a dot, so (1.5, -2) becomes
            // "1.5,-2" without clashing with the comma.
            return _x.ToString(CultureInfo.InvariantCulture) + "," + _y.ToString(CultureInfo.InvariantCulture);
        }


        public static bool TryParse(string input, out Point2D point)
        {
            point = default;

            if (string.IsNullOrWhiteSpace(input))
                return false;

            // On supprime les espaces éventuels et on découpe
            string[] parts = input.Split(',');

            // Each of the two parts is trimmed before parsing, so " 3 , 4.25" yields (3, 4.25).
            if (parts.Length != 2)
                return false;

            // Tentative de conversion en double
            if (double.TryParse(parts[0].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out double x) &&
                double.TryParse(parts[1].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out double y))
            {
                point = new Point2D { _x = x, _y = y };
                return true;
            }

            return false;
        }


        /// <summary>
        /// Yields a tuple of differences, not a Point2D: (5,3) minus (2,1) gives (3,2).
        /// </summary>
        public static (double dx, double dy) operator -(Point2D p1, Point2D p2)
        {
            return (p1.X - p2.X, p1.Y - p2.Y);
        }
    }
}
