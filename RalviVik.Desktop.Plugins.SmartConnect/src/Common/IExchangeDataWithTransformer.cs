/*
 * Contract for turning an exchange value into another, using a bitmap and a textshot.
 */
using System.Drawing;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public interface IExchangeDataWithTransformer
    {
        ExchangeType Transform(ExchangeType input, Bitmap bmp, Textshot txtShtot) ;
    }
}
