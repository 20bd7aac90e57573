/*
 * Exposes named 16x16 bitmaps as static properties, each holding one Bitmap created when the class
 * is first used. Every read returns the same instance, so all callers share it: drawing on it or
 * disposing it affects every other user.
 */
using System.Drawing;

namespace Dorrinex.Resources.Images
{
    /// <summary>
    /// The program's named 16x16 images. The art is not in the commit: each is a blank image.
    /// </summary>
    public static class ApplicationImages
    {
        /// <summary>
        /// Get-only auto-properties with initializers: all of them are built together by the type's
        /// static initialization the first time any member is touched, and none is recreated later.
        /// A caller that needs a changed image must work on a copy, for example new Bitmap(image),
        /// and leave the shared one untouched.
        /// </summary>
        public static Bitmap Global_Alle_Kostenstellen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Grafik_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Kostenstelle_abgerechnet_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Kostenstellen_Bereiche_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Menge_als_Betrag_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Nachkommastellen_ohne_Rahmen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Nullwerte_anzeigen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Ordner_Alle_Schliessen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Ordner_geschlossen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Parent_after_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_Parent_before_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_alles_aufklappen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_alles_zuklappen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_Bereich_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_Kostenstellen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_Menge_als_Betrag_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_Nullwerte_anzeigen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_grafik_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_nachkommastellen_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_ohne_seitenwechsel_16 { get; } = new Bitmap(16, 16);
        public static Bitmap Global_seitewechsel_Einfuegen_16 { get; } = new Bitmap(16, 16);
    }
}
