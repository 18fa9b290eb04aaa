<?xml version="1.0" encoding="utf-8"?>
<!-- Renders a Télé@ctes deed text (texte-acte, namespaces removed) as an HTML page: each section of
     the standardised part, then the second part, one paragraph per "par", line breaks kept. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/texte-acte | /texte-inscription | /texte-radiation | /texte-attestation">
    <html>
      <head>
        <title>Télé@ctes - <xsl:value-of select="local-name()"/></title>
      </head>
      <body>
        <xsl:apply-templates select="partie-normalisee/* | deuxieme-partie | certificat-conformite"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="*[par]">
    <div class="{local-name()}">
      <h3><xsl:value-of select="translate(local-name(), '-', ' ')"/></h3>
      <xsl:apply-templates select="par"/>
    </div>
  </xsl:template>

  <xsl:template match="*"/>

  <xsl:template match="par">
    <p data-page="{@page}"><xsl:apply-templates/></p>
  </xsl:template>

  <xsl:template match="br">
    <br/>
  </xsl:template>

  <xsl:template match="table">
    <table border="1">
      <xsl:for-each select="table-body/table-row">
        <tr>
          <xsl:for-each select="table-cell">
            <td><xsl:apply-templates select="par"/></td>
          </xsl:for-each>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
