<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html"/>
	<xsl:template match="/">
		<html><body>
			<p>Errors: <xsl:value-of select="count(errors/error)"/></p>
			<table>
				<xsl:for-each select="errors/error">
					<tr><td><xsl:value-of select="@line"/></td><td><xsl:value-of select="."/></td></tr>
				</xsl:for-each>
			</table>
		</body></html>
	</xsl:template>
</xsl:stylesheet>
