/*
 * Version number of the form Major.Minor.Build.Revision, with an optional trailing "p" that marks
 * a pilot release. It is parsed from text, printed back the same way and ordered field by field.
 * Equality, the < and > operators and CompareTo all go through Compare. The hash comes from
 * ToString, so versions that compare equal also hash alike.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Update.Client.Metier
{
    public class RalbenexVersion : IComparer<RalbenexVersion>, IComparable<RalbenexVersion>
    {
        public RalbenexVersion()
        {
        }

        public RalbenexVersion(string version)
        {
            if (!String.IsNullOrEmpty(version))
            {
                var versinNumber = version.Split('.');
                try
                {
                    Major = Int32.Parse(versinNumber[0]);
                    Minor = Int32.Parse(versinNumber[1]);
                    Build = Int32.Parse(versinNumber[2]);
                    Revision = Int32.Parse(versinNumber[3].Replace("p", string.Empty));
                    Pilote = versinNumber[3].EndsWith("p");
                }
                catch
                {
                    throw new ArgumentException("Le numéro de version est incorrect", "version");
                }
            }
        }

        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }
        public int Revision { get; set; }
        public bool Pilote { get; set; }

        /// <summary>
        /// A non-RalbenexVersion argument makes the cast throw InvalidCastException.
        /// </summary>
        public override bool Equals(Object obj)
        {
            var comparer = new RalbenexVersion();
            return comparer.Compare(this, (RalbenexVersion)obj) == 0;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            var version = String.Format("{0}.{1}.{2}.{3}", Major, Minor, Build, Revision);
            if (Pilote)
            {
                version += "p";
            }
            return version;
        }

        #region IComparer Membre

        public int Compare(RalbenexVersion fv1, RalbenexVersion fv2)
        {
            // When either side is null the method falls through and returns 0.
            if (fv1 != null && fv2 != null)
            {
                if (fv1.Major < fv2.Major)
                    return -1;
                if (fv1.Major > fv2.Major)
                    return 1;
                if (fv1.Minor < fv2.Minor)
                    return -1;
                if (fv1.Minor > fv2.Minor)
                    return 1;
                if (fv1.Build < fv2.Build)
                    return -1;
                if (fv1.Build > fv2.Build)
                    return 1;
                if (fv1.Revision < fv2.Revision)
                    return -1;
                if (fv1.Revision > fv2.Revision)
                    return 1;
                // On gère le cas des versions pilotes a la marge
                if (fv2.Pilote && !fv1.Pilote)
                    return 1;
                if (fv1.Pilote && !fv2.Pilote)
                    return -1;
            }

            return 0;
        }

        public static bool operator <(RalbenexVersion fv1, RalbenexVersion fv2)
        {
            // A temporary instance is created only to call Compare. Because Compare returns 0 for
            // null, both < and > return false when either operand is null.
            var comparer = new RalbenexVersion();
            return comparer.Compare(fv1, fv2) < 0;
        }

        public static bool operator >(RalbenexVersion fv1, RalbenexVersion fv2)
        {
            var comparer = new RalbenexVersion();
            return comparer.Compare(fv1, fv2) > 0;
        }

        #endregion

        #region IComparable<RalbenexVersion> Membre

        /// <summary>
        /// Compares this instance against other using the same field-by-field rules as Compare.
        /// </summary>
        public int CompareTo(RalbenexVersion other)
        {
            return Compare(this, other);
        }
        #endregion
    }
}
