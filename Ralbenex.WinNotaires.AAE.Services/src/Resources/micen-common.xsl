<?xml version="1.0" encoding="utf-8"?>
<!-- Rebuilt in its plainest working form (the first commit lacks the original stylesheets): every
     proof is shown as a page with the two logos, its title and a table of the values it holds. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:variable name="titre">Preuve MICEN</xsl:variable>
  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="$titre"/></title>
        <link rel="stylesheet" type="text/css" href="css/global.css"/>
      </head>
      <body>
        <div class="entete"><img src="img/logo-notaires.png" alt="Notaires"/><img src="img/logo-MICEN.png" alt="MICEN"/></div>
        <h1><xsl:value-of select="$titre"/></h1>
        <table>
          <xsl:apply-templates select="//*[not(*)][normalize-space(.) != '']"/>
        </table>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="*">
    <tr><th><xsl:value-of select="local-name()"/></th><td><xsl:value-of select="."/></td></tr>
  </xsl:template>
</xsl:stylesheet>
