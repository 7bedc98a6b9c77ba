/*
 * Groups rules, runs them together and files them into fulfilled and broken lists. IsFulfilled is
 * null until known, true only after a Validate in which every rule held, and false once a broken
 * rule is seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
  public class RuleSet
  {
    private bool? isFulfilled;
    private List<Rule> rules;
    private List<Rule> brokenRules;
    private List<Rule> fulfilledRules;

    public RuleSet()
    {
      rules = new List<Rule>();
      brokenRules = new List<Rule>();
      fulfilledRules = new List<Rule>();
      isFulfilled = null;
    }

    public bool? IsFulfilled
    {
      get { return isFulfilled; }
    }

    /// <summary>
    /// Clears both lists and re-runs every rule in order without stopping at the first failure; an
    /// empty set yields true.
    /// </summary>
    public bool Validate()
    {
      bool allRulesHeld = true;
      brokenRules.Clear();
      fulfilledRules.Clear();
      foreach (Rule rule in rules)
      {
        if(rule.Validate())
        {
          fulfilledRules.Add(rule);
        }
        else
        {
          brokenRules.Add(rule);
          allRulesHeld = false;
        }
      }
      isFulfilled = allRulesHeld;
      return allRulesHeld;
    }

    /// <summary>
    /// A rule already in the set is ignored; an already validated rule is filed right away, and a
    /// broken one marks the set unfulfilled while a fulfilled one leaves the state unchanged.
    /// </summary>
    public void AddRule(Rule rule)
    {
      if (!rules.Contains(rule))
      {
        rules.Add(rule);
        if (rule.IsFulfilled != null)
        {
          if (rule.IsFulfilled == true)
          {
            fulfilledRules.Add(rule);
          }
          else
          {
            brokenRules.Add(rule);
            isFulfilled = false;
          }
        }
      }
    }

    public void RemoveRule(Rule rule)
    {
      if (rules.Contains(rule))
      {
        rules.Remove(rule);
        if (brokenRules.Contains(rule))
        {
          brokenRules.Remove(rule);
          // With a broken rule gone the overall state is unknown until Validate runs again, so it
          // resets to null.
          isFulfilled = null;
        }
        if (fulfilledRules.Contains(rule))
        {
          fulfilledRules.Remove(rule);
        }
      }
    }
  }
}
