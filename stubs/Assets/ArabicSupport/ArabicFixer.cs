// Stand-in for the ArabicSupport asset: ArabicFixer.Fix turns Arabic text in logical order into what a
// text renderer without Arabic shaping shows right: each letter in its contextual presentation form
// (Unicode Arabic Presentation Forms-A/B), the lam-alef ligatures, and the line in visual
// right-to-left order with runs of Latin letters and digits kept left-to-right inside.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // A letter's presentation forms: isolated, final, initial, medial. A letter with two forms joins
        // only the letter before it (alef, dal, thal, reh, zain, waw, teh marbuta...); hamza joins neither.
        private static readonly Dictionary<char, char[]> Forms = new Dictionary<char, char[]>
        {
            ['\u0621'] = new[] { '\uFE80' },                               // hamza
            ['\u0622'] = new[] { '\uFE81', '\uFE82' },                     // alef with madda above
            ['\u0623'] = new[] { '\uFE83', '\uFE84' },                     // alef with hamza above
            ['\u0624'] = new[] { '\uFE85', '\uFE86' },                     // waw with hamza above
            ['\u0625'] = new[] { '\uFE87', '\uFE88' },                     // alef with hamza below
            ['\u0626'] = new[] { '\uFE89', '\uFE8A', '\uFE8B', '\uFE8C' }, // yeh with hamza above
            ['\u0627'] = new[] { '\uFE8D', '\uFE8E' },                     // alef
            ['\u0628'] = new[] { '\uFE8F', '\uFE90', '\uFE91', '\uFE92' }, // beh
            ['\u0629'] = new[] { '\uFE93', '\uFE94' },                     // teh marbuta
            ['\u062A'] = new[] { '\uFE95', '\uFE96', '\uFE97', '\uFE98' }, // teh
            ['\u062B'] = new[] { '\uFE99', '\uFE9A', '\uFE9B', '\uFE9C' }, // theh
            ['\u062C'] = new[] { '\uFE9D', '\uFE9E', '\uFE9F', '\uFEA0' }, // jeem
            ['\u062D'] = new[] { '\uFEA1', '\uFEA2', '\uFEA3', '\uFEA4' }, // hah
            ['\u062E'] = new[] { '\uFEA5', '\uFEA6', '\uFEA7', '\uFEA8' }, // khah
            ['\u062F'] = new[] { '\uFEA9', '\uFEAA' },                     // dal
            ['\u0630'] = new[] { '\uFEAB', '\uFEAC' },                     // thal
            ['\u0631'] = new[] { '\uFEAD', '\uFEAE' },                     // reh
            ['\u0632'] = new[] { '\uFEAF', '\uFEB0' },                     // zain
            ['\u0633'] = new[] { '\uFEB1', '\uFEB2', '\uFEB3', '\uFEB4' }, // seen
            ['\u0634'] = new[] { '\uFEB5', '\uFEB6', '\uFEB7', '\uFEB8' }, // sheen
            ['\u0635'] = new[] { '\uFEB9', '\uFEBA', '\uFEBB', '\uFEBC' }, // sad
            ['\u0636'] = new[] { '\uFEBD', '\uFEBE', '\uFEBF', '\uFEC0' }, // dad
            ['\u0637'] = new[] { '\uFEC1', '\uFEC2', '\uFEC3', '\uFEC4' }, // tah
            ['\u0638'] = new[] { '\uFEC5', '\uFEC6', '\uFEC7', '\uFEC8' }, // zah
            ['\u0639'] = new[] { '\uFEC9', '\uFECA', '\uFECB', '\uFECC' }, // ain
            ['\u063A'] = new[] { '\uFECD', '\uFECE', '\uFECF', '\uFED0' }, // ghain
            ['\u0641'] = new[] { '\uFED1', '\uFED2', '\uFED3', '\uFED4' }, // feh
            ['\u0642'] = new[] { '\uFED5', '\uFED6', '\uFED7', '\uFED8' }, // qaf
            ['\u0643'] = new[] { '\uFED9', '\uFEDA', '\uFEDB', '\uFEDC' }, // kaf
            ['\u0644'] = new[] { '\uFEDD', '\uFEDE', '\uFEDF', '\uFEE0' }, // lam
            ['\u0645'] = new[] { '\uFEE1', '\uFEE2', '\uFEE3', '\uFEE4' }, // meem
            ['\u0646'] = new[] { '\uFEE5', '\uFEE6', '\uFEE7', '\uFEE8' }, // noon
            ['\u0647'] = new[] { '\uFEE9', '\uFEEA', '\uFEEB', '\uFEEC' }, // heh
            ['\u0648'] = new[] { '\uFEED', '\uFEEE' },                     // waw
            ['\u0649'] = new[] { '\uFEEF', '\uFEF0', '\uFBE8', '\uFBE9' }, // alef maksura
            ['\u064A'] = new[] { '\uFEF1', '\uFEF2', '\uFEF3', '\uFEF4' }, // yeh
            ['\u067E'] = new[] { '\uFB56', '\uFB57', '\uFB58', '\uFB59' }, // peh
            ['\u0686'] = new[] { '\uFB7A', '\uFB7B', '\uFB7C', '\uFB7D' }, // tcheh
            ['\u0698'] = new[] { '\uFB8A', '\uFB8B' },                     // jeh
            ['\u06A9'] = new[] { '\uFB8E', '\uFB8F', '\uFB90', '\uFB91' }, // keheh
            ['\u06AF'] = new[] { '\uFB92', '\uFB93', '\uFB94', '\uFB95' }, // gaf
            ['\u06CC'] = new[] { '\uFBFC', '\uFBFD', '\uFBFE', '\uFBFF' }, // farsi yeh
        };

        // Lam followed by one of these alefs becomes one ligature: isolated, final. It joins only before.
        private static readonly Dictionary<char, char[]> LamAlef = new Dictionary<char, char[]>
        {
            ['\u0622'] = new[] { '\uFEF5', '\uFEF6' },
            ['\u0623'] = new[] { '\uFEF7', '\uFEF8' },
            ['\u0625'] = new[] { '\uFEF9', '\uFEFA' },
            ['\u0627'] = new[] { '\uFEFB', '\uFEFC' },
        };

        private const char Lam = '\u0644';
        private const char Tatweel = '\u0640';

        // One shown character: a letter (or lam-alef ligature, or any other character) with its tashkeel.
        private sealed class Glyph
        {
            public char Letter;
            public char[] Ligature;
            public string Marks = "";
        }

        // Shapes and orders each line that has an Arabic letter; other lines, null and "" come back as they are.
        public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (HasArabicLetter(lines[i]))
                    lines[i] = FixLine(lines[i], showTashkeel, useHinduNumbers);
            }
            return string.Join("\n", lines);
        }

        private static string FixLine(string line, bool showTashkeel, bool useHinduNumbers)
        {
            List<Glyph> glyphs = ToGlyphs(line, showTashkeel);
            var shaped = new List<string>();
            for (int i = 0; i < glyphs.Count; i++)
            {
                bool joinsBefore = i > 0 && JoinsAfter(glyphs[i - 1]) && JoinsBefore(glyphs[i]);
                bool joinsAfter = i < glyphs.Count - 1 && JoinsAfter(glyphs[i]) && JoinsBefore(glyphs[i + 1]);
                shaped.Add(Shape(glyphs[i], joinsBefore, joinsAfter, useHinduNumbers) + glyphs[i].Marks);
            }
            return VisualOrder(shaped);
        }

        // The line's characters as glyphs, tashkeel attached to the character before it (or dropped),
        // lam + alef merged into one ligature glyph.
        private static List<Glyph> ToGlyphs(string line, bool showTashkeel)
        {
            var glyphs = new List<Glyph>();
            foreach (char c in line)
            {
                Glyph last = glyphs.Count > 0 ? glyphs[glyphs.Count - 1] : null;
                if (IsTashkeel(c))
                {
                    if (!showTashkeel)
                        continue;
                    if (last != null)
                    {
                        last.Marks += c;
                        continue;
                    }
                }
                if (last != null && last.Letter == Lam && last.Ligature == null && LamAlef.ContainsKey(c))
                    last.Ligature = LamAlef[c];
                else
                    glyphs.Add(new Glyph { Letter = c });
            }
            return glyphs;
        }

        private static string Shape(Glyph glyph, bool joinsBefore, bool joinsAfter, bool useHinduNumbers)
        {
            if (glyph.Ligature != null)
                return glyph.Ligature[joinsBefore ? 1 : 0].ToString();
            if (Forms.TryGetValue(glyph.Letter, out char[] forms))
                return forms[(joinsBefore ? 1 : 0) + (joinsAfter ? 2 : 0)].ToString();
            if (useHinduNumbers && glyph.Letter >= '0' && glyph.Letter <= '9')
                return ((char)('\u0660' + (glyph.Letter - '0'))).ToString();
            return glyph.Letter.ToString();
        }

        // Whether the glyph connects to the letter before it (to its right).
        private static bool JoinsBefore(Glyph glyph)
        {
            return glyph.Ligature != null || glyph.Letter == Tatweel
                || Forms.TryGetValue(glyph.Letter, out char[] forms) && forms.Length > 1;
        }

        // Whether the glyph connects to the letter after it (to its left).
        private static bool JoinsAfter(Glyph glyph)
        {
            return glyph.Ligature == null && (glyph.Letter == Tatweel
                || Forms.TryGetValue(glyph.Letter, out char[] forms) && forms.Length == 4);
        }

        // The glyphs from last to first, except that each run of Latin letters and digits (with the spaces
        // and punctuation inside it) keeps its left-to-right order; brackets outside such runs are mirrored.
        private static string VisualOrder(List<string> glyphs)
        {
            var text = new StringBuilder();
            int end = glyphs.Count - 1;
            while (end >= 0)
            {
                if (!IsLeftToRight(glyphs[end][0]))
                {
                    text.Append(Mirror(glyphs[end]));
                    end--;
                    continue;
                }
                int start = end;
                for (int i = end - 1; i >= 0 && !IsRightToLeft(glyphs[i][0]); i--)
                {
                    if (IsLeftToRight(glyphs[i][0]))
                        start = i;
                }
                for (int i = start; i <= end; i++)
                    text.Append(glyphs[i]);
                end = start - 1;
            }
            return text.ToString();
        }

        private static string Mirror(string glyph)
        {
            int i = glyph.Length == 1 ? "()[]{}<>«»".IndexOf(glyph[0]) : -1;
            return i < 0 ? glyph : ")(][}{><»«"[i].ToString();
        }

        private static bool HasArabicLetter(string text)
        {
            foreach (char c in text)
            {
                if (Forms.ContainsKey(c))
                    return true;
            }
            return false;
        }

        // Harakat: fathatan .. sukun.
        private static bool IsTashkeel(char c)
        {
            return c >= '\u064B' && c <= '\u0652';
        }

        private static bool IsArabicDigit(char c)
        {
            return c >= '\u0660' && c <= '\u0669' || c >= '\u06F0' && c <= '\u06F9';
        }

        private static bool IsRightToLeft(char c)
        {
            return (c >= '\u0600' && c <= '\u06FF' || c >= '\uFB50' && c <= '\uFDFF' || c >= '\uFE70' && c <= '\uFEFF')
                && !IsArabicDigit(c);
        }

        private static bool IsLeftToRight(char c)
        {
            return char.IsLetterOrDigit(c) && !IsRightToLeft(c);
        }
    }
}
