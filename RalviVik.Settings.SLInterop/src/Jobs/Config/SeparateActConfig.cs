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
    [System.Xml.Serialization.XmlRootAttribute("SeparateActConfig", Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public partial class SeparateActConfig : ProcessConfig {
        
        private ProcessDefReference processDefForFirstDocumentField;
        
        private System.Collections.ObjectModel.ObservableCollection<SeparationRule> separationRulesField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMember()]
        public ProcessDefReference ProcessDefForFirstDocument {
            get {
                return this.processDefForFirstDocumentField;
            }
            set {
                this.processDefForFirstDocumentField = value;
                this.RaisePropertyChanged("ProcessDefForFirstDocument");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.ObjectModel.ObservableCollection<SeparationRule> SeparationRules {
            get {
                return this.separationRulesField;
            }
            set {
                this.separationRulesField = value;
                this.RaisePropertyChanged("SeparationRules");
            }
        }
        
        internal void RemoveSeparationRulesForZoneVariables(List<ZoneDef> deletedZoneDefs) {
            List<string> deletedZoneNames = new List<string>();
            foreach (var deletedZoneDef in deletedZoneDefs) {
                if (!deletedZoneNames.Contains(deletedZoneDef.Name))
                    deletedZoneNames.Add(deletedZoneDef.Name);
            }
            List<SeparationRule> sepulesToDelete = new List<SeparationRule>();
            foreach (var sepRule in SeparationRules) {
                if (ContainsRuleForZoneVariable(sepRule, deletedZoneNames))
                    sepulesToDelete.Add(sepRule);
            }
            foreach (var sepRuleToDelete in sepulesToDelete)
                SeparationRules.Remove(sepRuleToDelete);
        }

        private bool ContainsRuleForZoneVariable(SeparationRule sepRule, List<string> deletedZones) {
            bool ret = false;
            List<RuleGroup> ruleGroups = new List<RuleGroup>();
            List<TextVariableRule> rulesToDelete = new List<TextVariableRule>();
            FindZoneVariableRules(sepRule.Rule, deletedZones, ruleGroups, rulesToDelete);
            if (rulesToDelete.Count > 0)
                ret = true;
            return ret;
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
    }
}
