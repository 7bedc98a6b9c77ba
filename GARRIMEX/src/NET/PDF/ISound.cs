using System.Drawing;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace GARRIMEX.NET.PDF
{
/// <summary>****************<br />
/// Sound annotation<br />
/// </summary>
public interface ISound : IMarkupAnnot
{
    /// <summary>Sound</summary>
    ISoundStream SoundStream { get; }
    /// <summary>Appearance type</summary>
    sound_icon Icon { get; set; }
    /// <summary>Name of annotation icon</summary>
    string Name { get; set; }
    /// <summary>Update appereance with respect to appearance dictionary</summary>
    void ResetAppearance();

    /// <summary>Export sound to WAV-format</summary>
    /// <param name="pData">Output value</param>
    void ExportWav(ISequentialStream pData);
    /// <summary>Update from WAV-format</summary>
    /// <param name="pData">Input value</param>
    void ImportWav(ISequentialStream pData);
}

}
