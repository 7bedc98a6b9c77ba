using System;
using System.Collections.Generic;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.OCR;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
using RalviVik.Silverlight.SCConfigurator.Common.ServiceEventArgs;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;





namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public partial class SCModelProvider : ISCModelProvider
    {
        /// <summary>
        /// Empties all cached header lists so that reloading them does not add duplicates.
        /// </summary>
        private void ClearCollections()
        {
            FileCabinetHeaders.Clear();
            UserHeaders.Clear();
            RoleHeaders.Clear();
            OCRHeaders.Clear();
            GeneralProfileHeaders.Clear();
            SearchDialogHeaders.Clear();
            StoreDialogHeaders.Clear();
            InfoDialogHeaders.Clear();
        }

        public void SaveSmartConnectHeader(SmartConnectHeader header)
        {
            LoadConfigEventArgs eventArgs = new LoadConfigEventArgs();
            eventArgs.AfterLoad = AfterLoadOperation.None;
            // The header is passed in the user state so the completion handler can match the
            // response to this profile. AfterLoad none and LoadRelations false keep the save path
            // from starting follow-up loads.
            eventArgs.ConfigID = header.Guid;
            eventArgs.Header = header;
            eventArgs.LoadRelations = false;
            // Only the Basic content is requested. The call is asynchronous, so its result arrives
            // through the service completion event.
            serviceClient.GetSmartConnectAsync(loginInfo.Session, header.Guid, SmartConnectContentFilterFlags.ExcludeSamples, eventArgs);
        }


        public List<Element> GetElementsOutsideScreenshot()
        {
            List<Element> outsideElements = new List<Element>();
            FaceSample faceSample = CurrentConfiguration.GetFirstFaceSample();
            // Without a face sample or its image there is nothing to measure against, so an empty
            // list is returned rather than null.
            if (faceSample != null && faceSample.Image != null)
            {

                DWRectangle clientArea = faceSample.ClientArea;
                // Limits come from the image size, unlike the zone and anchor checks, which use
                // the right and bottom edges of the client area.
                double rightMax = faceSample.Image.Width;
                double bottomMax = faceSample.Image.Height;
                double leftMin = 0;
                double topMin = 0;
                double xBoundary;
                double yBoundary;

                Zone zone;
                // Gets all Elements
                IEnumerable<Element> allElements = CurrentConfiguration.GetAllElements();

                foreach (Element element in allElements)
                {
                    // Those Elements need a special treatment because their Left and Top positions are not 
                    // visible in the UI. The UI displays RelativeLeft and RelativeTop but those values 
                    // are relative to the Recognition Area and not absolute of the Client Area, that's 
                    // why a simple element.BoundingBox.Left would not be helpfull.
                    if (element is Zone)
                    {
                        zone = element as Zone;
                        xBoundary = zone.AbsoluteLeft;
                        yBoundary = zone.AbsoluteTop;
                    }
                    else
                    {
                        // Non-zone boxes are stored relative to the client area, so the client
                        // area offset is added to compare them in image coordinates. Example: Left
                        // 10 with client area Left 4 gives 14.
                        xBoundary = (element.BoundingBox.Left + clientArea.Left);
                        yBoundary = (element.BoundingBox.Top + clientArea.Top);
                    }
                    // An element is outside when its box starts left of or above the image origin,
                    // or ends past the image width or height. Example: a 100x50 image and a box at
                    // x=80 with width 30 ends at 110, so it is reported.
                    if ((xBoundary < leftMin) 
                        || (yBoundary < topMin) 
                        || ((xBoundary + element.BoundingBox.Width) > rightMax)
                        || ((yBoundary + element.BoundingBox.Height) > bottomMax))
                    {
                        outsideElements.Add(element);
                    }
                }
            }
            return outsideElements;
        }

        public Boolean IsAnchorAlreadyDefinedForSearchString(Anchor anchor)
        {
            Boolean result = false;
            string searchString = anchor.DefinitionCasted.SearchString;
            var AllAnchors = CurrentConfiguration.GetAllAnchorDefs();
            foreach (var definition in AllAnchors)
            {
                // The anchor's own definition is skipped by Guid, so the result is true only when
                // another definition uses the same search string. The comparison is ordinal and
                // case sensitive.
                if (definition.SearchString.Equals(searchString) && anchor.Definition.Guid != definition.Guid)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public List<Anchor> GetAnchorsBySearchString(string searchString)
        {
            List<Anchor> anchorsFound = new List<Anchor>();
            var AllAnchors = CurrentConfiguration.GetAllAnchors();
            foreach (var anchor in AllAnchors)
            {
                // This is an exact, case sensitive match. Every anchor is returned, including
                // several that share one definition.
                if (anchor.DefinitionCasted.SearchString.Equals(searchString))
                {
                    anchorsFound.Add(anchor);
                }
            }
            return anchorsFound;
        }


        public Dictionary<string, List<Anchor>> GetRedundantAnchors()
        {
            string searchString = String.Empty;
            Dictionary<string, List<Anchor>> redundantAnchors = new Dictionary<string, List<Anchor>>();
            var AllAnchors = CurrentConfiguration.GetAllAnchors();
            List<Anchor> tempAnchorList = new List<Anchor>();
            foreach (var anchor in AllAnchors)
            {
                searchString = anchor.DefinitionCasted.SearchString;
                // Each search string is looked up only once. Strings that occur just once are
                // never added as keys, so they are searched again each time they appear. This
                // affects run time but not the result.
                if (!redundantAnchors.ContainsKey(searchString))
                {
                    tempAnchorList = GetAnchorsBySearchString(searchString);
                    // Only search strings used by two or more anchors are kept. Each key maps to
                    // all the anchors that share it.
                    if (tempAnchorList.Count > 1)
                    {
                        redundantAnchors.Add(searchString, tempAnchorList);
                    }
                }
            }
            return redundantAnchors;
        }

        public List<Zone> GetZonesOutsideScreenshot()
        {
            List<Zone> outsideZones = new List<Zone>();
            // Unlike the element check, there is no null test here, so this needs a configuration
            // that has at least one face sample.
            DWRectangle imageRectangle = CurrentConfiguration.GetFirstFaceSample().ClientArea;
            // The right and bottom limits are the far edges of the client area. Example: Left 8
            // and Width 800 give a right limit of 808.
            double liimitRight = imageRectangle.Left + imageRectangle.Width;
            double liimitBottom = imageRectangle.Top + imageRectangle.Height;
            double limitLeft = 0;
            double limitTop = 0;

            IEnumerable<Zone> allZones = CurrentConfiguration.GetAllZones();
            foreach (Zone zone in allZones)
            {
                // Zones are compared by their absolute position, not by the bounding box position
                // that the other elements use.
                if ((zone.AbsoluteLeft < limitLeft) 
                    || (zone.AbsoluteTop < limitTop) 
                    || ((zone.AbsoluteLeft + zone.BoundingBox.Width) > liimitRight) 
                    || ((zone.AbsoluteTop + zone.BoundingBox.Height) > liimitBottom))
                {
                    outsideZones.Add(zone);
                }

            }
            return outsideZones;
        }


        public List<Anchor> GetAnchorsOutsideScreenshot()
        {
            List<Anchor> outsideZones = new List<Anchor>();
            DWRectangle imageRectangle = CurrentConfiguration.GetFirstFaceSample().ClientArea;
            double liimitRight = imageRectangle.Left + imageRectangle.Width;
            double liimitBottom = imageRectangle.Top + imageRectangle.Height;
            double limitLeft = 0;
            double limitTop = 0;
            double xPos;
            double yPos;

            IEnumerable<Anchor> allAnchors = CurrentConfiguration.GetAllAnchors();
            foreach (Anchor anchor in allAnchors)
            {
                // The anchor box is shifted by the client area offset, so an anchor at Left 0
                // inside a client area at Left 8 is checked at 8.
                xPos = anchor.BoundingBox.Left + imageRectangle.Left;
                yPos = anchor.BoundingBox.Top + imageRectangle.Top;

                if ((xPos < limitLeft)
                    || (yPos < limitTop)
                    || ((xPos + anchor.BoundingBox.Width) > liimitRight)
                    || ((yPos + anchor.BoundingBox.Height) > liimitBottom))
                {
                    outsideZones.Add(anchor);
                }

            }
            return outsideZones;
        }




        #region Screen Update Events


        /// <summary>
        /// This method will be raised when a new zone gets added to the ScreenElementsCreator
        /// </summary>
        public event ZoneModifiedDelegate ZoneAdded;

        /// <summary>
        /// This method will be raised when a new zone gets moved in the ScreenElementsCreator
        /// </summary>
        public event ZoneModifiedDelegate ZoneMoved;

        /// <summary>
        /// This method will be raised when a new zone gets resized in the ScreenElementsCreator
        /// </summary>
        public event ZoneModifiedDelegate ZoneResized;

        /// <summary>
        /// Raised by the controller to inform when a new zone is removed
        /// </summary>
        public event ZoneModifiedDelegate ZoneRemoved;

        /// <summary>
        /// Raised by the controller to inform when a zone recognition settings are changed, and the zone must
        /// be updated.
        /// </summary>
        public event ZoneModifiedDelegate ZoneRecSettingsChanged;

        #region Conection events

        /// <summary>
        /// This method will be raised when a new connection gets added
        /// </summary>
        public event ConnectionModifiedDelegate ConnectionAdded;

        /// <summary>
        /// Raised by the controller to inform when a connection gets moved
        /// </summary>
        public event ConnectionModifiedDelegate ConnectionMoved;
        
        /// <summary>
        /// Raised by the controller to inform when a Connection gets removed
        /// </summary>
        public event ConnectionModifiedDelegate ConnectionRemoved;

        #endregion

        #region Anchor events

        /// <summary>
        /// Raised by thhe controller to inform when an anchor search string gets changed
        /// </summary>
        public event AnchorModifiedDelegate AnchorSearchStringChanged;      

        /// <summary>
        /// Raised by the controller to inform when an anchor recognition settings are changed, and the anchor must
        /// be updated.
        /// </summary>
        public event AnchorModifiedDelegate AnchorRecSettingsChanged;


        #endregion



        #endregion

    }
}
