using System;
using System.Drawing;

namespace Template
{
    /// <summary>
    /// Holds an ACI index with an approximate RGB, an RGB colour, or a bare name. ToString uses the
    /// index first, then the name.
    /// </summary>
    public class AcadColor
    {
        // Valeurs possibles
        public int? ColorIndex { get; private set; }   // null si RGB
        public Color? RgbColor { get; private set; }   // null si ACI
        public string Name { get; private set; }         // Ex : "Red", "ACI_5", "ByLayer"...
        /// <summary>
        /// ByLayer and ByBlock are found only through Name, case-insensitively. A null Name gives
        /// false.
        /// </summary>
        public bool IsByLAYER => Name?.Equals("ByLAYER", StringComparison.OrdinalIgnoreCase) ?? false;
        public bool IsByBlock => Name?.Equals("ByBlock", StringComparison.OrdinalIgnoreCase) ?? false;

        // Constructeur à partir d'une Color RGB
        public AcadColor(Color rgb)
        {
            RgbColor = rgb;
            Name = rgb.Name; // Ex : "Red"
            ColorIndex = null;
        }

        // Constructeur à partir d'un index ACI (0–255)
        public AcadColor(int aci)
        {
            if (aci < 0 || aci > 255)
                throw new ArgumentOutOfRangeException(nameof(aci), "L'index ACI doit être compris entre 0 et 255.");

            ColorIndex = aci;
            RgbColor = AciToRgb(aci);
            Name = $"ACI_{aci}";
        }

        // Constructeur à partir d’un nom (ex : "ByLayer", "ByBlock", "Red", "ACI 3"...)
        public AcadColor(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            Name = name.Trim();

            // A name that is not a .NET colour, such as "ByLayer", leaves both RgbColor and
            // ColorIndex null. Only Name is kept.
            if (TryNamedColor(Name, out Color color))
            {
                RgbColor = color;
                ColorIndex = null;
            }
        }

        // Clone la couleur
        public AcadColor Clone()
        {
            // This goes through the RGB constructor and then overwrites the index and name. A
            // name-only colour therefore comes back with RgbColor set to Black, not null.
            return new AcadColor(RgbColor ?? Color.Black)
            {
                ColorIndex = this.ColorIndex,
                Name = this.Name
            };
        }

        // Conversion en Color .NET (approximation pour visualisation)
        public Color ToColor()
        {
            return RgbColor ?? Color.Black;
        }

        // Tableau simplifié des couleurs ACI de base (1–7)
        private static Color AciToRgb(int aci)
        {
            switch (aci)
            {
                case 1: return Color.Red;
                case 2: return Color.Yellow;
                case 3: return Color.Green;
                case 4: return Color.Cyan;
                case 5: return Color.Blue;
                case 6: return Color.Magenta;
                case 7: return Color.White;
                case 250: return Color.FromArgb(250, 250, 250);
                case 251: return Color.FromArgb(251, 251, 251);
                case 252: return Color.FromArgb(252, 252, 252);
                case 254: return Color.FromArgb(254, 254, 254);
                // Every index without a case, including 0, 8 to 249, 253 and 255, becomes a grey
                // equal to the index. For example, 8 gives (8,8,8).
                default: return DefaultAciRgb(aci);
            }
        }

        // Si ACI non standard (8–255), simple nuance de gris
        private static Color DefaultAciRgb(int aci)
        {
            int c = Math.Min(255, Math.Max(0, aci));
            return Color.FromArgb(c, c, c);
        }

        public static int RgbToAci(Color rgb)
        {

            // GetBrightness is HSL lightness from 0 to 1, (max+min)/2 of the channels. Pure red
            // (255,0,0) gives 0.5, which falls in the 252 band.
            float brightness = rgb.GetBrightness();

            if (brightness < 0.1f)
                return 250;  //Noir
            else if (brightness < 0.25f)
                return 8;    //Gris Foncé
            else if (brightness < 0.5f)
                return 9;    //Gris Clair
            else if (brightness < 0.75f)
                return 252;  //Presque Blanc
            else
                return 7;    //Blanc

        }

        // Parsing depuis un texte : reconnaît un index ACI ("3") ou un nom de couleur .NET ("Red")
        public static AcadColor Parse(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                throw new ArgumentNullException(nameof(input));

            input = input.Trim();

            // Si simple nombre => ACI
            if (int.TryParse(input, out int aci))
                return new AcadColor(aci);

            // Sinon, nom générique .NET Color
            if (TryNamedColor(input, out Color color))
                return new AcadColor(color);

            // Si non reconnu, on lève une exception
            throw new FormatException("Format de couleur non reconnu : " + input);
        }

        // Vérifie si le string correspond à un nom de couleur connu .NET 
        private static bool TryNamedColor(string name, out Color color)
        {
            color = Color.FromName(name);
            // An unknown name gives a colour with every channel zero, and that is the only thing
            // rejected. Transparent still passes because its RGB channels are not zero.
            return color.A != 0 || color.R != 0 || color.G != 0 || color.B != 0;
        }

        public override string ToString()
        {
            // The index wins over Name, so an ACI colour prints "ACI 5" rather than "ACI_5".
            if (ColorIndex != null)
                return $"ACI {ColorIndex}";
            else if (!string.IsNullOrEmpty(Name))
                return Name;
            else
                return RgbColor?.ToString() ?? "Undefined";
        }
    }
}
