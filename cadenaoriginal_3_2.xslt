<?xml version="1.0" encoding="UTF-8"?>
<!--
  The original string of a CFDI 3.2, for the elements and attributes the program writes:
  "||", then each attribute's value with its spaces normalized and followed by "|" (an empty one
  gives nothing), element by
  element in document order (the XML writes them in the order of the string), and a final "|".
  The seal, the certificate, its number, the series and the folio are not part of it, nor is the
  stamp; the taxes give their retentions, their total, their transfers and their total.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:cfdi="http://www.sat.gob.mx/cfd/3">
  <xsl:output method="text" encoding="UTF-8"/>
  <xsl:template match="/">|<xsl:apply-templates select="cfdi:Comprobante"/>||</xsl:template>
  <xsl:template match="*">
    <xsl:apply-templates select="@*"/>
    <xsl:apply-templates select="*"/>
  </xsl:template>
  <xsl:template match="@*"><xsl:if test="normalize-space(.) != ''">|<xsl:value-of select="normalize-space(.)"/></xsl:if></xsl:template>
  <xsl:template match="cfdi:Comprobante/@serie | cfdi:Comprobante/@folio | @sello | @noCertificado | @certificado | @*[namespace-uri() != '']"/>
  <xsl:template match="*[local-name() = 'TimbreFiscalDigital']"/>
  <xsl:template match="cfdi:Impuestos">
    <xsl:apply-templates select="cfdi:Retenciones"/>
    <xsl:apply-templates select="@totalImpuestosRetenidos"/>
    <xsl:apply-templates select="cfdi:Traslados"/>
    <xsl:apply-templates select="@totalImpuestosTrasladados"/>
  </xsl:template>
</xsl:stylesheet>
