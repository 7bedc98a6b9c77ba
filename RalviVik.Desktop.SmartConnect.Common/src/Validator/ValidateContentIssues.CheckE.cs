namespace RalviVik.Desktop.SmartConnect.Common.Validator
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Linq;

  using RalviVik.WAFServices.DataContracts.SmartConnect;

  /// <summary>
  /// The other part of ValidateContentIssues: the duplicate check that CheckE01 calls, as 029's
  /// copy of this step holds it.
  /// </summary>
  public partial class ValidateContentIssues
  {
    private static void CheckE<T>(IEnumerable<T> elements, string formatStringId, ObjectKind objectKind, IStringsProvider messageProvider, ValidationStepResult result, Func<T, string> groupingFun, string errorCode)
      where T : ElementDef
    {
      // One message per duplicate group, identified by its first element.
      var sameElementGroups = elements.GroupBy((T item) => groupingFun(item)).Where(sameNameGroup => sameNameGroup.Count() > 1);

      foreach (var sameElementGroup in sameElementGroups)
      {
        result.AddValidationMessage(new ExecutionMessageType
        {
          ObjectIdentifier = sameElementGroup.First().Guid.ToString(),
          ElementName = sameElementGroup.First().Name,
          ObjectKind = objectKind,
          Severity = MessageSeverityType.Error,
          Text = new ObservableCollection<string>
          {
            messageProvider.GetFormattedString(formatStringId, errorCode, sameElementGroup.Key)
          }
        });
      }
    }
  }
}
