<?xml version="1.0" encoding="utf-8"?>
<!-- Plainest working form: the shared proof page of micen-common.xsl. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="micen-common.xsl"/>
</xsl:stylesheet>
