/*
 * Format and scale codes for the barcode interfaces: formats start at 0, which is unknown, while
 * scales start at 1.
 */
namespace GARRIMEX.NET.Barcode {
public enum barcode_format : int {
    barcode_format_unknown = 0x00,
    barcode_format_pdf417 = 0x01,
    barcode_format_qrcode = 0x02,
    barcode_format_datamatrix = 0x03,
}

public enum barcode_scale : int {
    barcode_scale_fit_free = 0x01,
    barcode_scale_fit_prop = 0x02,
    barcode_scale_snap_mode = 0x03,
}

} // namespace
