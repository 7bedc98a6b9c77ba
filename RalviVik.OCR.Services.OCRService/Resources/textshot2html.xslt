<?xml version="1.0" encoding="utf-8"?>
<!-- Shows a textshot (the page's lines at their places, then its barcodes) as HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Textshot">
    <html>
      <head>
        <link rel="stylesheet" type="text/css" href="./textshot.css" />
      </head>
      <body>
        <xsl:for-each select="Page">
          <div class="page" style="width:{@width}px;height:{@height}px">
            <xsl:for-each select="Line">
              <div class="line" style="left:{@left}px;top:{@top}px;font-size:{@height}px">
                <xsl:value-of select="." />
              </div>
            </xsl:for-each>
          </div>
        </xsl:for-each>
        <xsl:for-each select="Barcodes/Barcode">
          <p class="barcode"><xsl:value-of select="@type" />: <xsl:value-of select="." /></p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
