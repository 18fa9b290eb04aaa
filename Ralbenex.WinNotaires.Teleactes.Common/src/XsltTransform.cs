using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common.IO;
using System.IO;
using System.Xml.XPath;

namespace Ralbenex.WinNotaires.Teleactes.Common
{
   public class XsltTransform 
   {
		/// <summary>
		/// Effectue la transformation avec un flux XSLT donné
		/// </summary>
		/// <param name="xmlContent">Flux XML en entrée</param>
		/// <param name="xsltContent">Flux XSLT de transformation</param>
		/// <returns>La transformation du flux sous forme d'une chaine de caractères</returns>
      public static string TransformXmlWithXslt(string xmlContent, string xsltContent)
		{
			return TransformXmlWithXslt(xmlContent, xsltContent,  true, false);
		}

		/// <summary>
		/// Effectue la transformation avec un flux XSLT donné en préservant les white spaces du flux initial
		/// </summary>
		/// <param name="xmlContent">Flux XML en entrée</param>
		/// <param name="xsltContent">Flux XSLT de transformation</param>
		/// <returns>La transformation du flux sous forme d'une chaine de caractères</returns>
		public static string TransformXmlWithXsltPreserveWhiteSpaces(string xmlContent, string xsltContent)
		{
			return TransformXmlWithXslt(xmlContent, xsltContent, true, true);
		}

	   /// <summary>
	   /// Effectue la transformations avec options
	   /// </summary>
	   /// <param name="xmlContent">Flux à transformer</param>
	   /// <param name="xsltContent">Transformation</param>
	   /// <param name="replaceNamespaces">Supprimer ou non les namespaces</param>
	   /// <param name="preserveWhiteSpaces">Préserver ou non les espaces inutiles</param>
	   /// <returns>le flux transformé</returns>
		public static string TransformXmlWithXslt(string xmlContent, string xsltContent, bool replaceNamespaces, bool preserveWhiteSpaces)
		{
			if(xmlContent == null)
				return String.Empty;
			if(xsltContent == null)
				return xmlContent;
			var resultat = new StringBuilder();
			try
			{
				//Un peu trop hard coded mais nécessaire pour supprimer les namespaces des transms v2007
				//avant de les passer lor du transform en html.
				if (replaceNamespaces)
				{
					xmlContent = xmlContent.Replace("xmlns=\"http://teleactes.real.not/v2007\"", "");
					xmlContent = xmlContent.Replace("http://teleactes.real.not/v2007", "");
					xmlContent = xmlContent.Replace("xmlns=\"http://teleactes.real.not/v2008l\"", "");
					xmlContent = xmlContent.Replace("http://teleactes.real.not/v2008l", "");
					xmlContent = xmlContent.Replace("xmlns=\"http://teleactes.real.not/v2009\"", "");
					xmlContent = xmlContent.Replace("http://teleactes.real.not/v2009", "");
					xmlContent = xmlContent.Replace("xmlns=\"http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009\"", "");
					xmlContent = xmlContent.Replace("http://facture_dematerialisee.flux.teleactes.copernic.finances.gouv.fr/v2009", "");
				}
				var xmlDocument = new XmlDocument {PreserveWhitespace = preserveWhiteSpaces, XmlResolver = null};
				xmlDocument.LoadXml(xmlContent);
				var xsltDocument = new XmlDocument {XmlResolver = null};
				xsltDocument.LoadXml(xsltContent);
				var xmlReader = new XmlNodeReader(xmlDocument);
				var xslTransform = new XslCompiledTransform();
				xslTransform.Load(xsltDocument, null, null);
				using (var writer = XmlWriter.Create(resultat, xslTransform.OutputSettings))
				{
					if(writer != null)
						xslTransform.Transform(xmlReader, null, writer, new XmlUrlResolver());
				}
			}		
			catch(Exception ex)
			{
				throw new SerializationException("Impossible d'effectuer la transformation Xsl", ex);
			}
			return resultat.ToString();
		}

		/// <summary>
		/// Effectue la transformation en MHT puis enregistre le fichier temporaire dans le dossier temporaire définit par l'administrateur.
		/// </summary>
		/// <param name="xmlContent">Flux XML</param>
		/// <param name="xsltContent">Flux de Transformation</param>
		/// <param name="repertoireTemporaire">Nom du dossier temporaire</param>
		/// <returns>Retourne le chemin complet du fichier  mht</returns>
		public static string TransformSaveFluxHtmlAsMht(string xmlContent, string xsltContent, string repertoireTemporaire)
		{
			return TransformSaveFluxHtmlAsMht(xmlContent, xsltContent, false, repertoireTemporaire);
		}

		/// <summary>
		/// Effectue la transformation en MHT puis enregistre le fichier temporaire dans le dossier temporaire définit par l'administrateur.
		/// </summary>
		/// <param name="xmlContent">Flux XML</param>
		/// <param name="xsltContent">Flux de Transformation</param>
		/// <returns>Retourne le chemin complet du fichier  mht</returns>
		public static string TransformSaveFluxHtmlAsMht(string xmlContent, string xsltContent)
		{
			return TransformSaveFluxHtmlAsMht(xmlContent, xsltContent, false);
		}

		/// <summary>
		/// Effectue la transformation en MHT puis enregistre le fichier temporaire dans le dossier temporaire définit par l'administrateur.
		/// </summary>
		/// <param name="xmlContent">Flux XML</param>
		/// <param name="xsltContent">Flux de Transformation</param>
		/// <param name="preserveWhiteSpaces">Les espaces doivent-ils être gérés?</param>
		/// <returns>Retourne le chemin complet du fichier  mht</returns>
		public static string TransformSaveFluxHtmlAsMht(string xmlContent, string xsltContent, bool preserveWhiteSpaces)
		{
			return TransformSaveFluxHtmlAsMht(xmlContent, xsltContent, preserveWhiteSpaces, ParametresIni.RepertoireTemporaire);
		}

		/// <summary>
		/// Effectue la transformation en MHT puis enregistre le fichier temporaire dans le dossier temporaire définit par l'administrateur.
		/// </summary>
		/// <param name="xmlContent">Flux XML</param>
		/// <param name="xsltContent">Flux de Transformation</param>
		/// <param name="preserveWhiteSpaces">Les espaces doivent-ils être gérés?</param>
		/// <param name="repertoireTemporaire">Nom du dossier temporaire</param>
		/// <returns>Retourne le chemin complet du fichier  mht</returns>
		public static string TransformSaveFluxHtmlAsMht(string xmlContent, string xsltContent, bool preserveWhiteSpaces, string repertoireTemporaire)
		{
			var fluxHtml = TransformXmlWithXslt(xmlContent, xsltContent, true, preserveWhiteSpaces);
			var fileName = Path.ChangeExtension(Path.GetRandomFileName(), "mht");
			return Files.SaveFlux(fluxHtml, Path.Combine(repertoireTemporaire, fileName));
		}

		/// <summary>
		/// Effectue la transformation du flux avec une chaine Xsl
		/// </summary>
		/// <param name="xmlText">Chaine de caractères à transformer</param>
		/// <param name="xsltString">Chaine de caractères de transformation</param>
		/// <returns></returns>
		public static string TransformText(string xmlText, string xsltString)
		{
			try
			{
				var doc = new XmlDocument {XmlResolver = null};

				xmlText = xmlText.Replace(" xmlns=\"http://label.flux.teleactes.copernic.finances.gouv.fr/v2007\"", "");
				xmlText = xmlText.Replace(" xmlns=\"http://teleactes.real.not/v2007\"", "");
				xmlText = xmlText.Replace(@" xmlns=""http://flux.teleactes.copernic.finances.gouv.fr/v2007""", "");

				xmlText = xmlText.Replace(" xmlns=\"http://label.flux.teleactes.copernic.finances.gouv.fr/v2008l\"", "");
				xmlText = xmlText.Replace(" xmlns=\"http://teleactes.real.not/v2008l\"", "");
				xmlText = xmlText.Replace(@" xmlns=""http://flux.teleactes.copernic.finances.gouv.fr/v2008l""", "");

				xmlText = xmlText.Replace(" xmlns=\"http://label.flux.teleactes.copernic.finances.gouv.fr/v2009\"", "");
				xmlText = xmlText.Replace(" xmlns=\"http://teleactes.real.not/v2009\"", "");
				xmlText = xmlText.Replace(@" xmlns=""http://flux.teleactes.copernic.finances.gouv.fr/v2009""", "");


				doc.LoadXml(xmlText);
				XmlElement root = doc.DocumentElement;
				File.WriteAllText(Path.Combine(ParametresIni.RepertoireTemporaire, "tmp.xslt"), xsltString);
				var compiledTransform = new XslCompiledTransform();
				compiledTransform.Load(Path.Combine(ParametresIni.RepertoireTemporaire, "tmp.xslt"));
				if(root != null)
				{
					var xpathNavigableRoot = root.CreateNavigator();

					using(var writer = new XmlTextWriter(Path.Combine(ParametresIni.RepertoireTemporaire, "test.html"), Encoding.UTF8))
					{
						if(xpathNavigableRoot != null)
							compiledTransform.Transform(xpathNavigableRoot, writer);
					}
				}
			}
			catch(Exception ex)
			{
				throw new SerializationException("Impossible d'effectuer la transformation Xsl", ex);
			}
			return Path.Combine(ParametresIni.RepertoireTemporaire, "test.html");
		}
   }
}
