namespace RalviVik.Jobs.Config {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using RalviVik.WAFServices.DataContracts.Common;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute("SelectProcessActConfig", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public partial class SelectProcessActConfig : EvaluateRuleActConfig {
        
        private ProcessDefReference selectedProcessField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public ProcessDefReference SelectedProcess {
            get {
                return this.selectedProcessField;
            }
            set {
                this.selectedProcessField = value;
                this.RaisePropertyChanged("SelectedProcess");
            }
        }

        internal void RemoveRulesForZoneVariables(List<ZoneDef> deletedZoneDefs) {
            List<string> deletedZoneNames = new List<string>();
            foreach (var deletedZoneDef in deletedZoneDefs) {
                if (!deletedZoneNames.Contains(deletedZoneDef.Name))
                    deletedZoneNames.Add(deletedZoneDef.Name);
            }
            List<RuleGroup> ruleGroups = new List<RuleGroup>();
            List<TextVariableRule> rulesToDelete = new List<TextVariableRule>();
            FindZoneVariableRules(Rule, deletedZoneNames, ruleGroups, rulesToDelete);
            foreach (var ruleToDelete in rulesToDelete) {
                foreach (var group in ruleGroups) {
                    if (group.Childs.Contains(ruleToDelete)) {
                        group.Childs.Remove(ruleToDelete);
                        break;
                    }
                }
                if (ruleToDelete == this.Rule)
                    Rule = null;
            }
            List<RuleGroup> emptyRuleGroups = new List<RuleGroup>();
            FindEmptyRuleGroups(Rule, emptyRuleGroups);
            foreach (var emptyGroup in emptyRuleGroups) {
                foreach (var group in ruleGroups) {
                    if (group.Childs.Contains(emptyGroup)) {
                        group.Childs.Remove(emptyGroup);
                        break;
                    }
                }
            }
        }

        private void FindZoneVariableRules(Rule rule, List<string> deletedZones, List<RuleGroup> ruleGroups, List<TextVariableRule> rulesToDelete) {
            if (rule is RuleGroup) {
                ruleGroups.Add(rule as RuleGroup);
                foreach (var child in (rule as RuleGroup).Childs)
                    FindZoneVariableRules(child, deletedZones, ruleGroups, rulesToDelete);
                return;
            }
            if (rule is TextVariableRule) {
                TextVariableRule textVarRule = rule as TextVariableRule;
                if (textVarRule.Variable.ObjectTypeHint == ObjectTypeHint.RecZone && deletedZones.Contains(textVarRule.Variable.Name)) {
                    rulesToDelete.Add(textVarRule);
                }
            }
        }

        private void FindEmptyRuleGroups(Rule rule, List<RuleGroup> emptyRuleGroups) {
            if (rule is RuleGroup) {
                if ((rule as RuleGroup).Childs.Count == 0) {
                    emptyRuleGroups.Add(rule as RuleGroup);
                }
                foreach (var child in (rule as RuleGroup).Childs)
                    FindEmptyRuleGroups(child, emptyRuleGroups);
            }
        }
    }
}
