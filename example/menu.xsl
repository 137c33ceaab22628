<?xml version="1.0"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/menu">
    <ul class="menu">
      <xsl:for-each select="item">
        <li onmouseover="menuOver(this)" onmouseout="menuOut(this)"><a href="{@href}"><xsl:value-of select="." /></a></li>
      </xsl:for-each>
    </ul>
  </xsl:template>
</xsl:stylesheet>
