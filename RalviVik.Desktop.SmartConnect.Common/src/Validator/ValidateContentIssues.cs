/*
 * Runs three content checks over a SmartConnect configuration and gathers their errors into one
 * ValidationStepResult. Validate creates the result and passes it to the E01, E02 and E03 checks
 * in turn, and each check appends messages to it. E01 flags names reused among anchor, zone and
 * control definitions. E02 flags anchors that share a search string. E03 flags a sample's
 * recognized title that the source window's wildcard title expression does not match.
 */
namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;

  using RalviVik.WAFServices.DataContracts.SmartConnect;

  public partial class ValidateContentIssues : ValidationStepBase
  {
    public ValidateContentIssues()
      : base("ValidateContentIssues")
    {
    }

    public override ValidationStepResult Validate(SmartConnectConfiguration configuration, IStringsProvider messageProvider)
    {
      // All three checks append into this one instance, so their call order sets only the order of
      // the messages.
      var result = ValidationStepResult.Create(this, messageProvider);
      ContentIssueE01(configuration, messageProvider, result);
      ContentIssueE02(configuration, messageProvider, result);
      ContentIssueE03(configuration, messageProvider, result);
      return result;
    }

    private void ContentIssueE01(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
    {
      // Each kind is passed on its own, so an anchor and a zone with the same name are never
      // compared here.
      CheckE01(configuration.GetAllAnchorDefs(), "Validate_E01_AnchorNameIsUsedMoreThenOnes", ObjectKind.Anchor, messageProvider, result);
      CheckE01(configuration.GetAllZoneDefs(), "Validate_E01_ZoneNameIsUsedMoreThenOnes", ObjectKind.Zone, messageProvider, result);
      CheckE01(configuration.GetAllControlDefs(), "Validate_E01_ControlNameIsUsedMoreThenOnes", ObjectKind.ControlDef, messageProvider, result);
    }

    private static void CheckE01<T>(IEnumerable<T> elements, string formatStringId, ObjectKind objectKind, IStringsProvider messageProvider, ValidationStepResult result) where T : ElementDef
    {
      // CheckE does the work, given Name as the key to compare and E01 as the message code.
      CheckE(elements, formatStringId, objectKind, messageProvider, result, item => item.Name, "E01");
    }

    private void ContentIssueE02(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
    {
     foreach (var anchorDef in configuration.GetAllAnchorDefs())
      {
        // The count includes the anchor itself, hence > 1; each anchor sharing a search string
        // gets its own error, so two anchors with the same string yield two messages.
        if (configuration.GetAllAnchorDefs().Count(item => item.SearchString == anchorDef.SearchString) > 1)
          result.AddValidationMessage(new ExecutionMessageType
            {
              ObjectIdentifier = anchorDef.Guid.ToString(),
              ElementName = anchorDef.Name,
              ObjectKind = ObjectKind.Anchor,
              Severity = MessageSeverityType.Error,
              Text = new ObservableCollection<string> { messageProvider.GetFormattedString("Validate_E02_AnchorSearchStringIsUsedMoreThenOnes", "E02", anchorDef.SearchString) }
            });
      }
    }

    private void ContentIssueE03(SmartConnectConfiguration configuration, IStringsProvider messageProvider, ValidationStepResult result)
    {
      // The recognized title is the text and the header expression is the wildcard pattern; a
      // mismatch yields one error tied to the face sample's Guid.
      if (WildCard.IsMatching(configuration.Body.Sample.FaceSamples.FaceSample.RecognizedTitle, configuration.Header.SourceWindow.WindowTitleMatchExpression) == false)
        result.AddValidationMessage(new ExecutionMessageType
        {
          ObjectIdentifier = configuration.Body.Sample.FaceSamples.FaceSample.Guid.ToString(),
          ElementName = "--",
          ObjectKind = ObjectKind.ControlDef,
          Severity = MessageSeverityType.Error,
          Text = new ObservableCollection<string>
            { 
              messageProvider.GetFormattedString("Validate_E03_RecognizedTitleNotMatchWindowTitleMatchExpression", 
              "E03",
              configuration.Body.Sample.FaceSamples.FaceSample.RecognizedTitle, 
              configuration.Header.SourceWindow.WindowTitleMatchExpression)
            }
        });
    }
  }
}
