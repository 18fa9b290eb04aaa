<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="micen-commonV4.xsl"/>
  <xsl:variable name="titre">Attestation de signature de la mention</xsl:variable>
</xsl:stylesheet>
