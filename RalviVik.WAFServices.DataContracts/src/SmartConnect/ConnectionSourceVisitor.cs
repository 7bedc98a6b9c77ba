using System.Xml.Serialization;


namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    public abstract class ConnectionSourceVisitor {
        
        public abstract void Visit(ConnectionSource item);
        
        public virtual void Visit(ZoneSource item) {
            this.Visit(((ConnectionSource)(item)));
        }
        
        public virtual void Visit(ItemZoneSource item) {
            this.Visit(((ZoneSource)(item)));
        }
        
        public virtual void Visit(ListZoneSource item) {
            this.Visit(((ZoneSource)(item)));
        }
        
        public virtual void Visit(FixedValue item) {
            this.Visit(((ConnectionSource)(item)));
        }
        
        public virtual void Visit(StringValue item) {
            this.Visit(((FixedValue)(item)));
        }
        
        public virtual void Visit(NumericValue item) {
            this.Visit(((FixedValue)(item)));
        }
        
        public virtual void Visit(DateValue item) {
            this.Visit(((FixedValue)(item)));
        }
        
        public virtual void Visit(DecimalValue item) {
            this.Visit(((FixedValue)(item)));
        }
        
        public virtual void Visit(DWSystemVariable item) {
            this.Visit(((ConnectionSource)(item)));
        }
    }
}
