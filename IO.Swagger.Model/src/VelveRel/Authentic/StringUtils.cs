using System;
using System.Text;

namespace VelveRel.Authentic
{
    public static class StringUtils
    {
        /// <summary>
        /// Each thread gets its own builder, so concurrent callers never share one.
        /// </summary>
        [ThreadStatic]
        static StringBuilder m_ReplaceSB;

        /// <summary>
        /// Returns the per-thread builder emptied and sized for at least capacity chars. It must
        /// not be held across another call on the same thread, since the next call clears it.
        /// </summary>
        static StringBuilder GetReplaceSB(int capacity)
        {
            // Le principe repris de ReplaceInternal() :
            // On reutilise le mme StringBuilder.
            // (Aucun pool au moment du ReplaceInternal() parce que ReplaceInternal() doit grer la rentrance)
            //
            var sb = m_ReplaceSB;

            if(sb == null)
            {
                sb = new StringBuilder(capacity);
                m_ReplaceSB = sb;
            }
            else
            {
                // Clear keeps the existing capacity, so the buffer is reused without reallocating.
                sb.Clear();

                // a recycle le StringBuilder
                // (reserver la memoir si ncessaire sinon le reutilise simplement mais avec la capacity demande)
                sb.EnsureCapacity(capacity);
            }

            return sb;
        }

        /// <summary>Supprime n'importe lequel des caractres X</summary>
        /// <returns>s si aucun des caractres trouv sinon une chaine sans les caractres</returns>
        public static string RemoveAny(this string s, params char[] chars)
        {
            // A null chars array leaves s unchanged. An empty array loops over nothing and also
            // returns s itself.
            if(chars == null)
                return s;

            if(s == null)
                return null;

            // The builder stays null until the first match. Input with no match is returned as the
            // same instance, with nothing allocated.
            StringBuilder sb = null;

            int len = s.Length;

            for(int i = 0; i < len; i++)
            {
                char ch = s[i];
                bool remove = false;

                int count = chars.Length;

                for(int j = 0; j < count; j++)
                {
                    if(ch == chars[j])
                    {
                        if(sb == null)
                        {
                            // The capacity is the full input length, which is an upper bound for
                            // the result.
                            sb = GetReplaceSB(len);

                            // This copies the kept prefix that was skipped before the first match.
                            // For "ab-c" with '-', that prefix is "ab" and the result is "abc".
                            if(i > 0)
                                sb.Append(s, 0, i);
                        }

                        remove = true;
                        break;
                    }
                }

                if(remove)
                    continue;

                if(sb != null)
                    sb.Append(ch);
            }

            // ToString copies the content, so later reuse of the thread's builder does not alter
            // the returned string.
            return sb == null ? s : sb.ToString();
        }

    }
}
