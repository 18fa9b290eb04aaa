/*
 * Renders proof XML documents to HTML with XSLT stylesheets stored as embedded resources. A caller
 * gives a proof kind and a stylesheet version, GetXSL turns that pair into a stylesheet file name,
 * and Transform writes every stylesheet, shared template, font, CSS file and image into a working
 * folder before loading the chosen stylesheet from there and writing the HTML. Save and
 * TransformXSL put the HTML beside the XML with the same base name. PreparerView copies an
 * existing HTML page into the working folder under a random name, next to freshly written
 * resources.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Xsl;
using Ralbenex.WinNotaires.AAE.Services.Properties;

namespace Ralbenex.WinNotaires.AAE.Services
{
    public static class PreuvesHelper
    {
        /// <summary>
        /// Stylesheet version; there is no V2. Signature proofs use the V4 stylesheet for both V3
        /// and V4, while deposit proofs have a separate stylesheet for each value.
        /// </summary>
        public enum VersionXSL
        {
            V1,
            V3,
            V4
        }

        /// <summary>
        /// Six proof kinds, three signature attestations and three deposit proofs, each for an
        /// acte, a mention or a note; GetXSL sends each kind to its own name mapper.
        /// </summary>
        public enum PreuveType
        {
            AttestationSignatureActe,
            AttestationSignatureMention,
            AttestationSignatureNote,
            PreuveDepotActe,
            PreuveDepotMention,
            PreuveDepotNote,
        }

        /// <summary>
        /// Rewrites all resources into parentDirectory on every call, then loads the stylesheet
        /// from that same folder, so any relative include or import inside it resolves against the
        /// files just written. The XML is read from xmlPath and the HTML output goes to htmlPath.
        /// </summary>
        private static void Transform(string parentDirectory, string xslName, string xmlPath, string htmlPath)
        {
            PreparerRessources(parentDirectory);
            var xslCompiledTransform = new XslTransform();
            xslCompiledTransform.Load(Path.Combine(parentDirectory, xslName));
            xslCompiledTransform.Transform(xmlPath, htmlPath);
        }

        /// <summary>
        /// Dispatches on the proof kind and lets the matching mapper choose the file name from the
        /// version; for example PreuveDepotNote with V3 gives preuveDepotNote.xsl. An enum value
        /// cast from an undefined integer throws ArgumentOutOfRangeException, here or in the
        /// mapper.
        /// </summary>
        private static string GetXSL(PreuveType preuveType, VersionXSL versionXSL)
        {
            switch (preuveType)
            {
                case PreuveType.AttestationSignatureActe:
                    return GetPreuveSignatureActe(versionXSL);
                case PreuveType.AttestationSignatureMention:
                    return GetPreuveSignatureMention(versionXSL);
                case PreuveType.AttestationSignatureNote:
                    return GetPreuveSignatureNote(versionXSL);
                case PreuveType.PreuveDepotActe:
                    return GetPreuveDepotActe(versionXSL);
                case PreuveType.PreuveDepotMention:
                    return GetPreuveDepotMention(versionXSL);
                case PreuveType.PreuveDepotNote:
                    return GetPreuveDepotNote(versionXSL);
                default:
                    throw new ArgumentOutOfRangeException("preuveType");
            }
        }

        private static string GetPreuveSignatureActe(VersionXSL versionXSL)
        {
            switch (versionXSL)
            {
                case VersionXSL.V1:
                    return "preuveSignatureActeV1.xsl";
                // V3 has no signature stylesheet of its own and falls through to the V4 file.
                case VersionXSL.V3: 
                case VersionXSL.V4: 
                    return "preuveSignatureActeV4.xsl";
                default:
                    throw new ArgumentOutOfRangeException("versionXSL");
            }
        }

        private static string GetPreuveSignatureMention(VersionXSL versionXSL)
        {
            switch (versionXSL)
            {
                case VersionXSL.V1:
                    return "preuveSignatureMentionV1.xsl";
                case VersionXSL.V3:
                case VersionXSL.V4:
                    return "preuveSignatureMentionV4.xsl";
                default:
                    throw new ArgumentOutOfRangeException("versionXSL");
            }
        }

        private static string GetPreuveSignatureNote(VersionXSL versionXSL)
        {
            switch (versionXSL)
            {
                case VersionXSL.V1:
                    return "preuveSignatureNoteV1.xsl";
                case VersionXSL.V3:
                case VersionXSL.V4:
                    return "preuveSignatureNoteV4.xsl";
                default:
                    throw new ArgumentOutOfRangeException("versionXSL");
            }
        }

        private static string GetPreuveDepotActe(VersionXSL versionXSL)
        {
            switch (versionXSL)
            {
                case VersionXSL.V1:
                    return "preuveDepotActeV1.xsl";
                // For deposit proofs, V3 maps to the name without a version suffix, which
                // PreparerRessources writes from its own resource.
                case VersionXSL.V3:
                    return "preuveDepotActe.xsl";
                case VersionXSL.V4:
                    return "preuveDepotActeV4.xsl";
                default:
                    throw new ArgumentOutOfRangeException("versionXSL");
            }
        }

        private static string GetPreuveDepotMention(VersionXSL versionXSL)
        {
            switch (versionXSL)
            {
                case VersionXSL.V1:
                    return "preuveDepotMentionV1.xsl";
                case VersionXSL.V3:
                    return "preuveDepotMention.xsl";
                case VersionXSL.V4:
                    return "preuveDepotMentionV4.xsl";
                default:
                    throw new ArgumentOutOfRangeException("versionXSL");
            }
        }

        private static string GetPreuveDepotNote(VersionXSL versionXSL)
        {
            switch (versionXSL)
            {
                case VersionXSL.V1:
                    return "preuveDepotNoteV1.xsl";
                case VersionXSL.V3:
                    return "preuveDepotNote.xsl";
                case VersionXSL.V4:
                    return "preuveDepotNoteV4.xsl";
                default:
                    throw new ArgumentOutOfRangeException("versionXSL");
            }
        }

        /// <summary>
        /// Creates the folder tree and writes each resource file, replacing any earlier copy, so
        /// repeated calls refresh the content. Directory.CreateDirectory creates missing parents
        /// and does nothing when the folder exists. Every name GetXSL can return is written here,
        /// so a new stylesheet or version needs both a mapper case and a matching write below.
        /// </summary>
        public static void PreparerRessources(string parentDirectory)
        {
            Directory.CreateDirectory(parentDirectory);
            Directory.CreateDirectory(Path.Combine(parentDirectory, @"css\font"));
            Directory.CreateDirectory(Path.Combine(parentDirectory, @"img"));
            File.WriteAllBytes(Path.Combine(parentDirectory, @"css\font\ColabMed-webfont.eot"), Resources.ColabMed_webfont_eot);
            File.WriteAllBytes(Path.Combine(parentDirectory, @"css\font\ColabMed-webfont.svg"), Resources.ColabMed_webfont_svg);
            File.WriteAllBytes(Path.Combine(parentDirectory, @"css\font\ColabMed-webfont.ttf"), Resources.ColabMed_webfont_ttf);
            File.WriteAllBytes(Path.Combine(parentDirectory, @"css\font\ColabMed-webfont.woff"), Resources.ColabMed_webfont_woff);

            File.WriteAllText(Path.Combine(parentDirectory, @"css\global.css"), Resources.global);
            // The two logos are bitmap resources, so they are saved as images instead of being
            // written as bytes or text.
            var logo_MICENBitmap = Resources.logo_MICEN;
            var logo_notairesBitmap = Resources.logo_notaires;
            logo_MICENBitmap.Save(Path.Combine(parentDirectory, @"img\logo-MICEN.png"));
            logo_notairesBitmap.Save(Path.Combine(parentDirectory, @"img\logo-notaires.png"));

            // Shared templates are written beside the proof stylesheets before any stylesheet is
            // loaded.
            File.WriteAllText(Path.Combine(parentDirectory, "hashClercTemplateV4.xslt"), Resources.hashClercTemplateV4);
            File.WriteAllText(Path.Combine(parentDirectory, "hashTemplateV4.xslt"), Resources.hashTemplateV4);

            File.WriteAllText(Path.Combine(parentDirectory, "micen-commonV1.xsl"), Resources.micen_commonV1);
            File.WriteAllText(Path.Combine(parentDirectory, "micen-common.xsl"), Resources.micen_common);
            File.WriteAllText(Path.Combine(parentDirectory, "micen-commonV4.xsl"), Resources.micen_commonV4);

            // The file names here are the ones GetXSL returns; some differ from their resource
            // names, as with preuveDepotActeV1.xsl from preuveDepotV1 and
            // preuveSignatureActeV1.xsl from preuveSignatureV1.
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotActeV1.xsl"), Resources.preuveDepotV1);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotActe.xsl"), Resources.preuveDepotActe);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotActeV4.xsl"), Resources.preuveDepotActeV4);
            
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotMentionV1.xsl"), Resources.preuveDepotMentionV1);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotMention.xsl"), Resources.preuveDepotMention);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotMentionV4.xsl"), Resources.preuveDepotMentionV4);

            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotNoteV1.xsl"), Resources.preuveDepotNoteV1);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotNote.xsl"), Resources.preuveDepotNote);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveDepotNoteV4.xsl"), Resources.preuveDepotNoteV4);

            File.WriteAllText(Path.Combine(parentDirectory, "preuveSignatureActeV4.xsl"), Resources.preuveSignatureActeV4);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveSignatureMentionV4.xsl"), Resources.preuveSignatureMentionV4);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveSignatureNoteV4.xsl"), Resources.preuveSignatureNoteV4);

            File.WriteAllText(Path.Combine(parentDirectory, "preuveSignatureActeV1.xsl"), Resources.preuveSignatureV1);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveSignatureMentionV1.xsl"), Resources.preuveSignatureMentionV1);
            File.WriteAllText(Path.Combine(parentDirectory, "preuveSignatureNoteV1.xsl"), Resources.preuveSignatureNoteV1);
        }

        /// <summary>
        /// Swaps the extension for html, so C:\Preuves\depot.xml becomes C:\Preuves\depot.html; a
        /// path with no extension gets .html appended.
        /// </summary>
        public static string GetHtmlPath(string saveAsPath)
        {
            return Path.ChangeExtension(saveAsPath, "html");
        }

        /// <summary>
        /// Refreshes the resources in tempPath, then copies the given HTML there under a random
        /// .html name, overwriting a file of that name if one exists. It returns the copy's path,
        /// which sits beside the css and img folders.
        /// </summary>
        public static string PreparerView(string tempPath, string preuveHtmlPath)
        {
            PreparerRessources(tempPath);
            string preuveViewHtmlPath = Util.GetRandomHtmlFileName(tempPath);
            File.Copy(preuveHtmlPath, preuveViewHtmlPath, true);
            return preuveViewHtmlPath;
        }

        /// <summary>
        /// The XML must be written first because TransformXSL reads it back from saveAsPath. The
        /// HTML lands beside it, so D:\out\p.xml yields D:\out\p.html, while tempPath only receives
        /// the resources and stylesheets.
        /// </summary>
        public static void Save(string tempPath, string saveAsPath, string xmlContent, VersionXSL versionXSL, PreuveType preuveType)
        {
            File.WriteAllText(saveAsPath, xmlContent);
            TransformXSL(tempPath, saveAsPath, versionXSL, preuveType);
        }

        /// <summary>
        /// Transforms an XML file that is already on disk, so it also works on its own for XML
        /// saved earlier.
        /// </summary>
        public static void TransformXSL(string tempPath,string saveAsXmlPath, VersionXSL versionXSL, PreuveType preuveType)
        {
            var htmlPath = GetHtmlPath(saveAsXmlPath);
            Transform(tempPath, GetXSL(preuveType, versionXSL), saveAsXmlPath, htmlPath);
        }
    }
}
