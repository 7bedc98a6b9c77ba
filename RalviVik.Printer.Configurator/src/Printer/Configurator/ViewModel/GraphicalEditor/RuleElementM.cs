/*
 * Binds a text-variable rule to a zone element in the graphical editor and keeps the rule in step
 * with that element. Text reads and writes the rule's value. Change events from the configured
 * element copy recognized text into the rule, and change events from the zone definition copy the
 * barcode type. Renaming the element renames the rule's variable. A missing rule makes Text empty
 * and ignores writes.
 */
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using RalviVik.Jobs.Config;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Infrastructure;


namespace RalviVik.Printer.Configurator.ViewModel.GraphicalEditor
{
    public class RuleElementM : ZoneElementM
    {
        #region Commands

        public RelayCommand ResetRecognizedText { get; private set; }

        #endregion Commands





        public RuleElementM(ElementsPanelVM parentVM, ZoneDef def, Zone zone,
                              NodeVM node, TextVariableRule rule)
            : base(parentVM, def, zone, node)
        {

            this.Rule = rule;

            // Restores the rule's value from the element's current text. Does nothing while there
            // is no configured element.
            this.ResetRecognizedText = new RelayCommand(() =>
            {
                if (CfgElement != null)
                    this.Text = CfgElement.Text;
            });

            // Dereferences CfgElement directly, so the base constructor must already have supplied
            // one at this point.
            CfgElement.PropertyChanged +=new PropertyChangedEventHandler(Element_PropertyChanged);

            Definition.PropertyChanged += new PropertyChangedEventHandler(Definition_PropertyChanged);
        }

        void Definition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a BarcodeType change on a barcode definition matters, and it is copied only
            // when the rule is a barcode rule. Other properties and other rule kinds are ignored.
            if (this.Definition is BarcodeZoneDef && e.PropertyName == "BarcodeType")
            {
                BarcodeZoneDef bzDef = this.Definition as BarcodeZoneDef;
                if (this.Rule != null && this.Rule is BarcodeTextVariableRule)
                {
                    (this.Rule as BarcodeTextVariableRule).BarcodeType = bzDef.BarcodeType;
                }
            }
        }

        void Element_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Item zones fill the rule only while it has no value, so an entered value survives.
            // Barcode zones always overwrite the rule with the newly recognized text.
            if (e.PropertyName == "Text" && CfgElement != null)
            {
                if ((this.CfgElement is ItemZone && this.Text == null)
                    || this.CfgElement is BarcodeZone
                )
                {
                    this.Text = CfgElement.Text;
                }
            }
        }

        internal override void OnNameChanged()
        {
            if (this.Rule != null && this.Rule.Variable != null)
            {
                this.Rule.Variable.Name = this.Name;
            }
        }

        #region Properties

        public TextVariableRule Rule { get; set; }

        public override string Text
        {
            get
            {
                return this.Rule == null ? "" : this.Rule.Value;
            }
            set
            {
                if (this.Rule == null)
                    return;

                this.Rule.Value = value;
                RaisePropertyChanged("Text");
            }
        }

        #endregion Properties
    }
}
