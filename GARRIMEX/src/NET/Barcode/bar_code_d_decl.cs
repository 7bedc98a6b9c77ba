/*
 * Declares the barcode contract. An IBarcode reports its format, turns a string into bitmap data
 * with Encode, and reads bitmap data back into a string with Decode. Per-format settings sit in
 * option interfaces that all extend IEncodeOptions. EncodeOptions is typed as that base interface,
 * so reaching Size, ECC, Format or DataColumns takes a cast to IEncodeDataMatrix, IEncodePDF417 or
 * IEncodeQRcode.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRIMEX.NET.Barcode {

/// <summary>
/// Zero asks for automatic sizing. Values 0x01–0x1E are consecutive ordinals, not computed from the
/// dimensions in the names, and the non-square sizes are interleaved among the square ones.
/// </summary>
public enum DataMatrix_size : int {
    DataMatrix_size_auto = 0x00,
    DataMatrix_size_10x10 = 0x01,
    DataMatrix_size_12x12 = 0x02,
    DataMatrix_size_8x18 = 0x03,
    DataMatrix_size_14x14 = 0x04,
    DataMatrix_size_8x32 = 0x05,
    DataMatrix_size_16x16 = 0x06,
    DataMatrix_size_12x26 = 0x07,
    DataMatrix_size_18x18 = 0x08,
    DataMatrix_size_20x20 = 0x09,
    DataMatrix_size_12x36 = 0x0A,
    DataMatrix_size_22x22 = 0x0B,
    DataMatrix_size_16x36 = 0x0C,
    DataMatrix_size_24x24 = 0x0D,
    DataMatrix_size_26x26 = 0x0E,
    DataMatrix_size_16x48 = 0x0F,
    DataMatrix_size_32x32 = 0x10,
    DataMatrix_size_36x36 = 0x11,
    DataMatrix_size_40x40 = 0x12,
    DataMatrix_size_44x44 = 0x13,
    DataMatrix_size_48x48 = 0x14,
    DataMatrix_size_52x52 = 0x15,
    DataMatrix_size_64x64 = 0x16,
    DataMatrix_size_72x72 = 0x17,
    DataMatrix_size_80x80 = 0x18,
    DataMatrix_size_88x88 = 0x19,
    DataMatrix_size_96x96 = 0x1A,
    DataMatrix_size_104x104 = 0x1B,
    DataMatrix_size_120x120 = 0x1C,
    DataMatrix_size_132x132 = 0x1D,
    DataMatrix_size_144x144 = 0x1E,
}

public interface IBarcode : IDisposable {
    barcode_format Format {
        get;
    }

    IEncodeOptions EncodeOptions {
        get;
    }

    GARRIMEX.NET.Graphics.IBitmapData Encode(string Data);

    string Decode(GARRIMEX.NET.Graphics.IBitmapData Image);
}

public interface IEncodeOptions {
    uint Width {
        get;
        set;
    }

    uint Height {
        get;
        set;
    }

    uint HRatio {
        get;
        set;
    }

    uint VRatio {
        get;
        set;
    }

    barcode_scale Scale {
        get;
        set;
    }
}

public interface IEncodeDataMatrix : IEncodeOptions {
    DataMatrix_size Size {
        get;
        set;
    }

    /// <summary>
    /// The attributes marshal this flag as a one-byte value on both get and set.
    /// </summary>
    bool SuppressRectangular {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }
}

/// <summary>
/// Auto is -1, so the underlying type must stay signed. The other members store an index from 0 to
/// 7, not the number written in their names.
/// </summary>
public enum PDF417_ECC : int {
    PDF417_ECC_auto = -1,
    PDF417_ECC_2 = 0x00000000,
    PDF417_ECC_8 = 0x00000001,
    PDF417_ECC_16 = 0x00000002,
    PDF417_ECC_32 = 0x00000003,
    PDF417_ECC_64 = 0x00000004,
    PDF417_ECC_128 = 0x00000005,
    PDF417_ECC_256 = 0x00000006,
    PDF417_ECC_512 = 0x00000007,
}

/// <summary>
/// Numbering starts at 1, so default(PDF417_format), which is 0, names no member.
/// </summary>
public enum PDF417_format : int {
    PDF417_format_standard = 1,
    PDF417_format_truncated = 2,
    PDF417_format_hibc = 3,
    PDF417_format_micro = 4,
    PDF417_format_microhibc = 5,
}

public interface IEncodePDF417 : IEncodeOptions {
    PDF417_format Format {
        get;
        set;
    }

    PDF417_ECC ECC {
        get;
        set;
    }

    uint DataColumns {
        get;
        set;
    }
}

/// <summary>
/// Zero selects automatic correction, and 1–4 pick the named levels in ascending order.
/// </summary>
public enum QRcode_ECC : int {
    QRcode_ECC_auto = 0,
    QRcode_ECC_20 = 1,
    QRcode_ECC_37 = 2,
    QRcode_ECC_55 = 3,
    QRcode_ECC_65 = 4,
}

/// <summary>
/// As with PDF417_format, 0 is not a member here.
/// </summary>
public enum QRcode_format : int {
    QRcode_format_standard = 1,
    QRcode_format_hibc = 2,
}

public interface IEncodeQRcode : IEncodeOptions {
    QRcode_format Format {
        get;
        set;
    }

    QRcode_ECC ECC {
        get;
        set;
    }

    uint Size {
        get;
        set;
    }
}

} // namespace
