/*
 * Base class for the platform models, with two page-size helpers. One turns a page's pixel size
 * and dpi into a physical size in twips. The other turns physical page sizes back into pixel sizes
 * at a chosen dpi.
 */
using System.Collections.Generic;
using System.Windows;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;


namespace RalviVik.Printer.Configurator.Model.PlatformServices
{
    public abstract class PlatformExecutionModel
    {
        protected PageInfo CreatePageInfo(Platform.Contracts.Model.Page page)
        {
            Area physicalSize = new Area();
            physicalSize.Unit = LengthUnit.Twip;
            // Pixels divided by dpi give inches, and one inch is 1440 twips. For example, a page
            // 1700 px wide at 200 dpi is 8.5 in, which gives 12240 twips. The division is in
            // float, so a zero dpi yields infinity or NaN rather than an exception.
            float widthIn = (float)page.Data.Width / page.Data.DpiX;
            float heightIn = (float)page.Data.Height / page.Data.DpiY;
            physicalSize.Width = widthIn * 1440;
            physicalSize.Height = heightIn * 1440;
            return new PageInfo(page.PageNum, physicalSize, page.Data.DpiX, page.Data.DpiY);
        }

        protected List<Size> ConvertToPageSizes(List<PageInfo> pageInfos, int resolutionDpi)
        {
            List<Size> retVal = new List<Size>();
            // Yields one Size per PageInfo in input order; an empty list gives an empty result.
            foreach (PageInfo pi in pageInfos)
            {
                Area area = pi.PhysicalSize.ConvertAbsToPix(resolutionDpi);
                Size sz = new System.Windows.Size(area.Width, area.Height);
                retVal.Add(sz);
            }
            return retVal;
        }
    }
}
