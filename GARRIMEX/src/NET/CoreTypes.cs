// The SDK's core contracts that NET/ names and holds nowhere, declared from their uses in NET/: NET/ only
// passes and returns them, so they carry no members beyond those NET/ itself calls.
namespace GARRIMEX
{
    /// <summary>The native error code handed to GARRIMEX.NET.Exception.ThrowException.</summary>
    public enum ErrorCode
    {
    }
}

namespace GARRIMEX.NET
{
    public enum ErrorCode
    {
        ErrorNone
    }

    public enum CurrCode3
    {
    }

    public enum CountryCode2
    {
    }

    public interface ISequentialStream { }

    public interface IBaseDocument { }

    public interface IApplication { }

    public interface ICryptoCert { }

    public interface ICryptoKey { }

    public interface ISignatureProvider { }

    public interface IPasswordVerifier { }

    public interface ILoadProvider { }

    public interface IOutlineItem { }

    public interface IPlainTextMarkup { }
}

namespace GARRIMEX.NET.PDF
{
    public enum attachment_icon
    {
    }

    public interface I3DNode { }

    public interface I3DCrossSection { }

    public interface IImageDocument { }

    public interface IMediaClipRange { }
}

namespace GARRIMEX.NET.EInvoice
{
    public enum allowance_code
    {
    }

    public interface IDateTime { }

    public interface IQuantity { }

    public interface ITax { }

    public interface IParty { }

    public interface IRefDoc { }

    public interface ILineAgreement { }

    public interface ITransportMovement { }
}

namespace GARRIMEX.NET.Graphics
{
    public enum Blockiness
    {
    }

    public interface Drawer { }
}

namespace GARRIMEX.NET.Content
{
    public interface ICellGroup { }
}

namespace GARRIMEX.NET.U3D
{
    public interface IScene { }
}

namespace GARRIMEX.NET.Viewer
{
    public interface IUndoTransaction { }

    public interface IDocEvent { }

    public interface ILinkItem { }
}

namespace GARRIMEX.NET.OOXML
{
    public interface ILoadStatus { }
}

namespace GARRIMEX.NET.SVG
{
    public interface IFragment { }
}

namespace GARRIMEX.NET.XHTML
{
    public interface IDocLoader { }
}
