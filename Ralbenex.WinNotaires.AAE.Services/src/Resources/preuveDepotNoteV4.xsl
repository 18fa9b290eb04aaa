<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="micen-commonV4.xsl"/>
  <xsl:variable name="titre">Preuve de dépôt de la note</xsl:variable>
</xsl:stylesheet>
