/*
 * Holds the raw bytes of one markup tag and answers questions about it lazily: the name, whether
 * it opens or closes an element, whether it has a prefix, and its attributes. TagValue is set
 * directly or built up with AddBufferToValue. Each derived result is computed on first read and
 * cached in a field that nothing resets. A tag is valid only when SetTagName finds a name; on an
 * invalid tag every query gives false or null. Names are lowered with the class's own byte
 * mapping, so lookup names must be given lower-case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Common.FluxOptimizer
{
    public class Tag
    {
        /// <summary>
        /// Caches for the lazy properties; null means not yet computed.
        /// </summary>
        private bool? _startElement = null;
        private bool? _endElement = null;
        private bool? _hasNamespace = null;
        /// <summary>
        /// Needed because _tagName is null both before the search and after a search that found no
        /// name.
        /// </summary>
        private bool _setTagNameDone = false;
        private byte[] _tagName = null;
        private bool? _tagValide = null;
        private byte[] _tagNameLower = null;

        private Dictionary<byte[], byte[]> _attributes = null;
        /// <summary>
        /// Set once LoadAttributes has run, even when it returned null for an invalid tag.
        /// </summary>
        private bool _getAttributesDone = false;

        public Tag()
        {

        }

        /// <summary>
        /// True when the first byte is 0x3C and the second is not '/', so a self-closing tag is
        /// both a start and an end element.
        /// </summary>
        public bool StartElement
        {
            get
            {
                if (!TagValide)
                    return false;
                if (!_startElement.HasValue)
                    _startElement = TagValue[0] == 0x3C && TagValue[1] != 0x2F;
                return _startElement.Value;
            }
        }

        /// <summary>
        /// True when the tag starts with 0x3C then '/', or ends with '/' then 0x3E; a valid tag has
        /// at least three bytes, so both index pairs exist.
        /// </summary>
        public bool EndElement
        {
            get
            {
                if (!TagValide)
                    return false;
                if (!_endElement.HasValue)
                    _endElement = (TagValue[0] == 0x3C && TagValue[1] == 0x2F)
                        || (TagValue[TagValue.Length - 1] == 0x3E && TagValue[TagValue.Length - 2] == 0x2F);
                return _endElement.Value;
            }
        }

        public bool HasNamespace
        {
            get
            {
                if (!TagValide)
                    return false;
                if (!_hasNamespace.HasValue)
                    _hasNamespace = ColonBeforeEquals();

                return _hasNamespace.Value;
            }
        }

        /// <summary>
        /// Scans from the first byte and reports a ':' met before any '='; a colon that appears
        /// only after the first '=', inside an attribute, is not counted. For example, &lt;x:a
        /// b="1"&gt; gives true and &lt;a b="x:y"&gt; gives false.
        /// </summary>
        private bool ColonBeforeEquals()
        {
            foreach (var byteValue in TagValue)
            {
                if (byteValue == 0x3a) // ':'
                    return true;

                if (byteValue == 0x3D)
                    break;
            }
            return false;
        }

        /// <summary>
        /// SetTagName runs at most once; when it finds no name this stays null and TagValide
        /// becomes false.
        /// </summary>
        public byte[] TagName
        {
            get
            {
                if (_tagName == null && !_setTagNameDone)
                    SetTagName();
                return _tagName;
            }
        }

        /// <summary>
        /// Reading this runs SetTagName, which reads TagValue.Length, so TagValue must be set
        /// before any property is read.
        /// </summary>
        public bool TagValide
        {
            get
            {
                if (!_tagValide.HasValue)
                    _tagValide = TagName != null;
                return _tagValide.Value;
            }
        }

        /// <summary>
        /// Lowered copy of TagName, built once and used by MatchTagName.
        /// </summary>
        private byte[] TagNameLower
        {
            get
            {
                if (!TagValide)
                    return null;
                if (_tagNameLower == null)
                {
                    _tagNameLower = new byte[TagName.Length];
                    for (int i = 0; i < TagName.Length; i++)
                    {
                        _tagNameLower[i] = ToLower(TagName[i]);
                    }
                }

                return _tagNameLower;
            }
        }

        /// <summary>
        /// Raw tag bytes; the first and last bytes are never taken into the name.
        /// </summary>
        public byte[] TagValue { get; set; }

        /// <summary>
        /// Loaded once and null for an invalid tag. The keys are byte arrays, which a Dictionary
        /// compares by reference, so GetAttributeValue compares the bytes of each pair instead of
        /// doing a lookup, and an attribute that appears twice is stored twice.
        /// </summary>
        public Dictionary<byte[], byte[]> Attributes
        {
            get
            {
                if (!_getAttributesDone)
                {
                    _attributes = LoadAttributes();
                    _getAttributesDone = true;
                }
                return _attributes;
            }
        }

        /// <summary>
        /// Walks the tag from its end toward its start. At a closing quote, j goes left to the
        /// matching quote, k then goes left to '=', and l goes left to the space before the name. i
        /// moves down with each inner step, so the outer loop resumes to the left of what was
        /// consumed. For &lt;a b="12"&gt;, the quote at index 8 gives value 12 from indexes 6 to 7,
        /// and the space at index 2 then gives name b at index 3.
        /// </summary>
        private Dictionary<byte[], byte[]> LoadAttributes()
        {
            if (!TagValide)
                return null;

            var result = new Dictionary<byte[], byte[]>();

            for (int i = TagValue.Length - 1; i >= 0; i--)
            {
                int pDoubleQuote = -1;
                byte[] attributeValue = null;
                int pCarSpace = -1;
                byte[] attributeName = null;
                if (TagValue[i] == 0x27 || TagValue[i] == 0x22)  // 0x27 = "'", 0x22 = """      
                {
                    var signe = TagValue[i] == 0x27 ? (byte)0x27 : (byte)0x22;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        i--;
                        // The first byte met that is not the quote marks the last byte of the
                        // value.
                        if (TagValue[j] != signe)
                        {
                            if (pDoubleQuote == -1)
                                pDoubleQuote = j;
                        }
                        else
                        {
                            var startIndex = j + 1;
                            // pDoubleQuote marks the last value byte. For an empty value such as
                            // "" it stays -1, and the value is left empty.
                            var length = pDoubleQuote == -1 ? 0 : pDoubleQuote - startIndex + 1;
                            attributeValue = new byte[length];
                            Array.Copy(TagValue, startIndex, attributeValue, 0, length);

                            for (int k = j - 1; k >= 0; k--)
                            {
                                i--;
                                if (TagValue[k] == 0x3D) // '='
                                {
                                    for (int l = k - 1; l >= 0; l--)
                                    {
                                        i--;

                                        // The first byte that is not a space marks the last byte
                                        // of the name; an attribute is recorded only when a space
                                        // is found before its name.
                                        if (TagValue[l] != 0x20) // ' '
                                        {
                                            if (pCarSpace == -1)
                                                pCarSpace = l;
                                        }
                                        else
                                        {
                                            startIndex = l + 1;
                                            length = pCarSpace - startIndex + 1;
                                            attributeName = new byte[length];
                                            Array.Copy(TagValue, startIndex, attributeName, 0, length);

                                            // Keys are stored lowered while values keep their
                                            // original bytes.
                                            result.Add(ToLower(attributeName), attributeValue);
                                            break;
                                        }

                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True when any entry matches through MatchTagName, so entries must be lower-case; for a
        /// valid tag the list must not be null.
        /// </summary>
        public bool InListTagName(List<byte[]> list)
        {
            if (!TagValide)
                return false;

            foreach (var tagName in list)
            {
                if (MatchTagName(tagName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Byte-exact comparison of the lowered name with tagNameLookup as given. The prefix before
        /// ':' is not part of TagName, so both x:Body and Body match body.
        /// </summary>
        public bool MatchTagName(byte[] tagNameLookup)
        {
            if (!TagValide)
                return false;

            if (tagNameLookup == null || tagNameLookup.Length != TagNameLower.Length || tagNameLookup.Length == 0)
                return false;
            if (TagNameLower.Length == 0)
                return false;

            for (int i = 0; i < TagNameLower.Length; i++)
            {
                if (TagNameLower[i] != tagNameLookup[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the value of an attribute whose lowered name equals attributeName byte for byte,
        /// so attributeName must be lower-case. The value bytes are decoded as UTF-8 and entities
        /// are not resolved.
        /// </summary>
        public bool GetAttributeValue(byte[] attributeName, out String valueStr)
        {
            valueStr = null;

            if (!TagValide)
                return false;

            if (attributeName == null || Attributes == null || !Attributes.Any())
                return false;
            foreach (var kvp in Attributes)
            {
                if (kvp.Key.Length != attributeName.Length)
                    continue;
                var match = true;
                for (int i = 0; i < attributeName.Length; i++)
                {
                    if (attributeName[i] != kvp.Key[i])
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    valueStr = Encoding.UTF8.GetString(kvp.Value);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The done flag is set first so the name is searched for only once. The prefix is
        /// detected here directly, without going through HasNamespace or TagValide.
        /// </summary>
        private void SetTagName()
        {
            _setTagNameDone = true;

            var hasNamespace = ColonBeforeEquals();
            var pFirst = -1;
            var pLast = -1;

            // While a prefix is pending, every byte up to and including the first ':' is skipped.
            // The name then runs from the first byte that is neither a space nor '/' to the last
            // such byte before the next space. For example, </a:Item > gives Item and <br/> gives
            // br.
            for (var i = 1; i < TagValue.Length - 1; i++)
            {
                if (hasNamespace)
                {
                    if (TagValue[i] == 0x3A)
                        hasNamespace = false;
                    continue;    
                }

                if (TagValue[i] != 0x20) // ' '
                {
                    if (TagValue[i] != 0x2F)  // '/'
                    {
                        if (pFirst == -1)
                            pFirst = i;
                        pLast = i;
                    }
                }
                else
                {
                    if (pFirst != -1)
                        break;
                }
            }

            // When no name byte was found _tagName stays null and the tag is invalid, as for <> or
            // < />.
            if (pFirst > -1)
            {
                var length = pLast - pFirst + 1;
                _tagName = new byte[length];
                Array.Copy(TagValue, pFirst, _tagName, 0, length);
            }
        }

        /// <summary>
        /// Appends a copy of buffer to TagValue, allocating a new array each time, so a tag can be
        /// built from several pieces; results already cached are kept as they are.
        /// </summary>
        internal void AddBufferToValue(byte[] buffer)
        {
            if (TagValue == null)
            {
                TagValue = new byte[buffer.Length];
                Buffer.BlockCopy(buffer, 0, TagValue, 0, buffer.Length);
            }
            else
            {
                var newTagValue = new byte[TagValue.Length + buffer.Length];
                Buffer.BlockCopy(TagValue, 0, newTagValue, 0, TagValue.Length);
                var offset = TagValue.Length;
                Buffer.BlockCopy(buffer, 0, newTagValue, offset, buffer.Length);

                TagValue = newTagValue;
            }
        }

        /// <summary>
        /// Lowers each byte through the single-byte ToLower into a new array, leaving the input
        /// unchanged; null gives null.
        /// </summary>
        private byte[] ToLower(byte[] bytes)
        {
            if (bytes == null)
                return null;

            var byteLower = new byte[bytes.Length];

            for (var c = 0; c < bytes.Length; c++)
            {
                byteLower[c] = ToLower(bytes[c]);
            }
            return byteLower;
        }

        /// <summary>
        /// Maps each byte from 0x41 to 0x5A to the byte 0x20 higher and returns every other byte
        /// unchanged, so no byte above 0x7F is ever changed.
        /// </summary>
        private byte ToLower(byte b)
        {
            switch (b)
            {
                case 0x41:
                    return 0x61;
                case 0x42:
                    return 0x62;
                case 0x43:
                    return 0x63;
                case 0x44:
                    return 0x64;
                case 0x45:
                    return 0x65;
                case 0x46:
                    return 0x66;
                case 0x47:
                    return 0x67;
                case 0x48:
                    return 0x68;
                case 0x49:
                    return 0x69;
                case 0x4a:
                    return 0x6a;
                case 0x4b:
                    return 0x6b;
                case 0x4c:
                    return 0x6c;
                case 0x4d:
                    return 0x6d;
                case 0x4e:
                    return 0x6e;
                case 0x4f:
                    return 0x6f;
                case 0x50:
                    return 0x70;
                case 0x51:
                    return 0x71;
                case 0x52:
                    return 0x72;
                case 0x53:
                    return 0x73;
                case 0x54:
                    return 0x74;
                case 0x55:
                    return 0x75;
                case 0x56:
                    return 0x76;
                case 0x57:
                    return 0x77;
                case 0x58:
                    return 0x78;
                case 0x59:
                    return 0x79;
                case 0x5a:
                    return 0x7a;
                default:
                    return b;
            }
        }
    }
}
