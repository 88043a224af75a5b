using System;
using System.Collections.Generic;
using System.IO;

namespace Template.Property
{
    /// <summary>
    /// Classe de définition d'un style de texte dans AutoCAD.
    /// </summary>
    public class TextStyle
    {
        /// <summary>
        /// Leaves Name and FontFile at their "Standard" and "txt.shx" initial values.
        /// </summary>
        public TextStyle()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe avec un nom et un fichier de police spécifiés.
        /// </summary>
        /// <param name="name">Nom du style de texte.</param>
        /// <param name="fontFile">Nom de la police (fichier SHX ou autre).</param>
        public TextStyle(string name = "Standard", string fontFile = "txt.shx")
        {
            // The defaults apply only when an argument is omitted; an explicit null throws.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            FontFile = fontFile ?? throw new ArgumentNullException(nameof(fontFile));
        }



        /// <summary>
        /// Nom du style de texte (« Standard », « Titre », etc.).
        /// </summary>
        public string Name { get; set; }=  "Standard";

        /// <summary>
        /// Nom / chemin du fichier de police (SHX ou TTF) utilisé par ce style.
        /// </summary>
        public string FontFile { get; set; }=  "txt.shx";

        /// <summary>
        /// Nom / chemin du fichier de police « bigfont » associé (SHX).
        /// </summary>
        public string BigFontFile { get; set; } = string.Empty;

        /// <summary>
        /// Hauteur fixe du texte (0 ⇒ hauteur variable lors de la commande TEXT).
        /// </summary>
        public double TextHeight { get; set; }

        /// <summary>
        /// Rapport largeur/hauteur du texte (1 ⇒ largeur naturelle).
        /// </summary>
        public double WidthFactor { get; set; } = 1.0;

        /// <summary>
        /// Angle d’inclinaison horizontal (« oblique ») en degrés.
        /// </summary>
        public double ObliqueAngle { get; set; }

        /// <summary>
        /// Indique si le texte est écrit de droite à gauche.
        /// </summary>
        public bool IsBackward { get; set; }

        /// <summary>
        /// Indique si le texte est écrit à l’envers verticalement (retourné sur la ligne).
        /// </summary>
        public bool IsUpsideDown { get; set; }

        /// <summary>
        /// Indique si les glyphes sont disposés verticalement (orientation verticale).
        /// </summary>
        public bool IsVertical { get; set; }

        /// <summary>
        /// Active l’annotative & l’échelle automatique pour ce style de texte.
        /// </summary>
        public bool IsAnnotative { get; set; }

        // ---------------------------------------------------------------------
        // Méthodes utilitaires
        // ---------------------------------------------------------------------
        /// <summary>
        /// Modifie la hauteur et le facteur de largeur tout en conservant le reste des paramètres.
        /// </summary>
        public void Set(double textHeight = 0.0, double widthFactor = 1.0, double obliqueAngle = 0.0)
        {
            // A zero or negative width factor is rejected before anything is assigned, so a failed
            // call leaves the style unchanged.
            if (widthFactor <= 0)
                throw new ArgumentException("Le facteur de largeur doit être supérieur à zéro.");

            // Zero height keeps the variable height asked for at the TEXT command.
            TextHeight = textHeight;
            WidthFactor = widthFactor;
            ObliqueAngle = obliqueAngle;
        }

        /// <summary>
        /// Retourne <c>true</c> si le fichier de police défini existe sur disque.
        /// </summary>
        public bool FontExists()
        {
            // A relative name such as "txt.shx" is checked against the current directory, not the
            // font search path of the CAD program.
            if (string.IsNullOrWhiteSpace(FontFile)) return false;

            try
            {
                return File.Exists(FontFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Retourne <c>true</c> si le fichier de police « bigfont » existe sur disque.
        /// </summary>
        public bool BigFontExists()
        {
            // An empty BigFontFile means no big font and gives false.
            if (string.IsNullOrWhiteSpace(BigFontFile)) return false;

            try
            {
                return File.Exists(BigFontFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Active / désactive l’option de texte en miroir horizontal.
        /// </summary>
        public void MirrorTextHorizontal(bool enable) => IsBackward = enable;

        /// <summary>
        /// Active / désactive l’option de texte en miroir vertical.
        /// </summary>
        public void MirrorTextVertical(bool enable) => IsUpsideDown = enable;

        /// <summary>
        /// Active / désactive la rotation des glyphes en orientation verticale.
        /// </summary>
        public void SetVertical(bool enable) => IsVertical = enable;

        /// <summary>
        /// Retourne une liste regroupant les attributs principaux du style.
        /// </summary>
        public List<string> GetDataList()
        {
            // Order is name, font, height, width, oblique; numbers use the current culture, so the
            // decimal separator may be a comma.
            return new List<string>
            {
                Name,
                FontFile,
                TextHeight.ToString(),
                WidthFactor.ToString(),
                ObliqueAngle.ToString()
            };
        }

        public override string ToString() =>
            $"Style '{Name}' | Font: {FontFile} | Hauteur: {TextHeight} | " +
            $"Facteur de largeur: {WidthFactor} | Oblique: {ObliqueAngle}° | Annotative: {IsAnnotative}";
    }
}
