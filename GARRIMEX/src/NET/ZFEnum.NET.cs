/*
 * Declares the code lists that the ZUGFeRD element interfaces use for typed codes, for example
 * ITradeTax.Type and Category or ITransportCode.Code. Most lists store each code's text in its
 * integer value: each character's ASCII value gets its own byte, with the first character in the
 * highest byte used. Such a value can be turned back into its text by reading its nonzero bytes
 * from high to low. shipment_code, prod_class_code and prod_prop_code use plain ordinals instead.
 * Every list has an _unk member at 0, which is also the value of an unset variable of that enum
 * type.
 */
namespace GARRIMEX.NET
{
    namespace ZUGFeRD
    {

        /// <summary>
        /// Plain ordinals 0 to 6 rather than packed text, so only the member name carries the code.
        /// </summary>
        public enum shipment_code
        {
            shipment_code_unk = 0,
            shipment_code_SHIPMENT_REFERENCE = 1,
            shipment_code_FLIGHT_NO = 2,
            shipment_code_NUMBER_PLATE = 3,
            shipment_code_SSCC = 4,
            shipment_code_GINC = 5,
            shipment_code_GSIN = 6
        };

        /// <summary>
        /// Three-digit codes use bits 16–23, 8–15 and 0–7, so doc_code_380 is 51·65536 + 56·256 +
        /// 48 = 3356720. The two-digit doc_code_84 leaves the top byte zero (56·256 + 52 = 14388),
        /// so a two-character code can never equal a three-character one.
        /// </summary>
        public enum doc_code
        {
            doc_code_unk = 0,
            doc_code_380 =(('3' << 16) + ('8' << 8) + '0'),
            doc_code_84 =(('8' << 8) + '4'),
            doc_code_389 =(('3' << 16) + ('8' << 8) + '9')
        };

        public enum cont_code
        {
            cont_code_unk = 0,
            /// <summary>
            /// Worked value: 83·65536 + 84·256 + 49 = 5461041; the other members differ only in
            /// their packed characters.
            /// </summary>
            cont_code_ST1=(('S' << 16) + ('T' << 8) + '1'),
            cont_code_ST2=(('S' << 16) + ('T' << 8) + '2'),
            cont_code_ST3=(('S' << 16) + ('T' << 8) + '3'),
            cont_code_EEV=(('E' << 16) + ('E' << 8) + 'V'),
            cont_code_WEV=(('W' << 16) + ('E' << 8) + 'V'),
            cont_code_VEV=(('V' << 16) + ('E' << 8) + 'V')
        };

        /// <summary>
        /// All eleven members are three-letter codes, so each value fits in 24 bits and stays far
        /// below the int limit.
        /// </summary>
        public enum delivery_code
        {
            delivery_code_unk = 0,
            delivery_code_EXW=(('E' << 16) + ('X' << 8) + 'W'),
            delivery_code_FCA=(('F' << 16) + ('C' << 8) + 'A'),
            delivery_code_FAS=(('F' << 16) + ('A' << 8) + 'S'),
            delivery_code_FOB=(('F' << 16) + ('O' << 8) + 'B'),
            delivery_code_CFR=(('C' << 16) + ('F' << 8) + 'R'),
            delivery_code_CIF=(('C' << 16) + ('I' << 8) + 'F'),
            delivery_code_DAT=(('D' << 16) + ('A' << 8) + 'T'),
            delivery_code_DAP=(('D' << 16) + ('A' << 8) + 'P'),
            delivery_code_CPT=(('C' << 16) + ('P' << 8) + 'T'),
            delivery_code_CIP=(('C' << 16) + ('I' << 8) + 'P'),
            delivery_code_DDP=(('D' << 16) + ('D' << 8) + 'P')
        };

        /// <summary>
        /// Digits are packed as characters, not as numbers: CCYYMMDD holds '1','0','2', which is
        /// 49·65536 + 48·256 + 50 = 3223602, not 102.
        /// </summary>
        public enum datetime_code
        {
            datetime_code_unk = 0,
            datetime_code_CCYYMMDD =(('1' << 16) + ('0' << 8) + '2'),
            datetime_code_CCYYMM = (('6' << 16) + ('1' << 8) + '0'),
            datetime_code_CCYYWW = (('6' << 16) + ('1' << 8) + '6')
        };

        /// <summary>
        /// Mixes three- and two-character codes; measure_unit_LS and measure_unit_P1 leave the top
        /// byte empty, for example LS = 76·256 + 83 = 19539.
        /// </summary>
        public enum measure_unit
        {
            measure_unit_unk = 0,
            measure_unit_C62=(('C' << 16) + ('6' << 8) + '2'),
            measure_unit_DAY=(('D' << 16) + ('A' << 8) + 'Y'),
            measure_unit_HAR=(('H' << 16) + ('A' << 8) + 'R'),
            measure_unit_HUR=(('H' << 16) + ('U' << 8) + 'R'),
            measure_unit_KGM=(('K' << 16) + ('G' << 8) + 'M'),
            measure_unit_KTM=(('K' << 16) + ('T' << 8) + 'M'),
            measure_unit_KWH=(('K' << 16) + ('W' << 8) + 'H'),
            measure_unit_LS=(('L' << 8) + 'S'),
            measure_unit_LTR=(('L' << 16) + ('T' << 8) + 'R'),
            measure_unit_MIN=(('M' << 16) + ('I' << 8) + 'N'),
            measure_unit_MMK=(('M' << 16) + ('M' << 8) + 'K'),
            measure_unit_MMT=(('M' << 16) + ('M' << 8) + 'T'),
            measure_unit_MTK=(('M' << 16) + ('T' << 8) + 'K'),
            measure_unit_MTQ=(('M' << 16) + ('T' << 8) + 'Q'),
            measure_unit_MTR=(('M' << 16) + ('T' << 8) + 'R'),
            measure_unit_NAR=(('N' << 16) + ('A' << 8) + 'R'),
            measure_unit_NPR=(('N' << 16) + ('P' << 8) + 'R'),
            measure_unit_P1=(('P' << 8) + '1'),
            measure_unit_SET=(('S' << 16) + ('E' << 8) + 'T'),
            measure_unit_TNE=(('T' << 16) + ('N' << 8) + 'E'),
            measure_unit_WEE=(('W' << 16) + ('E' << 8) + 'E')
        };

        /// <summary>
        /// A one-digit code is just its character value ('1' = 49), while a two-digit code uses two
        /// bytes ('1','0' gives 49·256 + 48 = 12592), so payment_means_code_1 and
        /// payment_means_code_10 stay distinct.
        /// </summary>
        public enum payment_means_code
        {
            payment_means_code_unk = 0,
            payment_means_code_1 = ('1'),
            payment_means_code_3 = ('3'),
            payment_means_code_10 =(('1' << 8) + '0'),
            payment_means_code_20 =(('2' << 8) + '0'),
            payment_means_code_31 =(('3' << 8) + '1'),
            payment_means_code_42 =(('4' << 8) + '2'),
            payment_means_code_48 =(('4' << 8) + '8'),
            payment_means_code_49 =(('4' << 8) + '9'),
            payment_means_code_97 =(('9' << 8) + '7')
        };

        /// <summary>
        /// Ordinals 0 to 7, as in shipment_code; the member name, not the value, carries the code.
        /// </summary>
        public enum prod_class_code
        {
            prod_class_code_unk = 0,
            prod_class_code_GPC = 1,
            prod_class_code_ECL = 2,
            prod_class_code_UNSPSC = 3,
            prod_class_code_HS = 4,
            prod_class_code_CBV = 5,
            prod_class_code_SELLER_ASSIGNED = 6,
            prod_class_code_BUYER_ASSIGNED = 7
        };

        /// <summary>
        /// Explicit ordinals 1 to 33 with no packed characters; because each value is written out,
        /// reordering these lines leaves the stored numbers unchanged.
        /// </summary>
        public enum prod_prop_code
        {
            prod_prop_code_unk = 0,
            prod_prop_code_LENGTH = 1,
            prod_prop_code_WIDTH = 2,
            prod_prop_code_HEIGHT = 3,
            prod_prop_code_DIAMETER = 4,
            prod_prop_code_WEIGHT_GROSS = 5,
            prod_prop_code_WEIGHT_NET = 6,
            prod_prop_code_VOLUME_GROSS = 7,
            prod_prop_code_VOLUME_NET = 8,
            prod_prop_code_SIZE_TEXT = 9,
            prod_prop_code_SIZE_CODE = 10,
            prod_prop_code_SERIAL_NUMBER = 11,
            prod_prop_code_LOT_NUMBER = 12,
            prod_prop_code_EXPIRATION_DATE = 13,
            prod_prop_code_MATERIAL = 14,
            prod_prop_code_PACKAGING_MATERIAL = 15,
            prod_prop_code_PACKAGING_TYPE = 16,
            prod_prop_code_COLOR_TEXT = 17,
            prod_prop_code_COLOR_CODE = 18,
            prod_prop_code_ENERGY_CLASS = 19,
            prod_prop_code_WEEE_NUMBER = 20,
            prod_prop_code_PROMOTIONAL_VARIANT = 21,
            prod_prop_code_METER_LOCATION = 22,
            prod_prop_code_METER_NUMBER = 23,
            prod_prop_code_SEAL_NUMBER = 24,
            prod_prop_code_WASTE_CODE = 25,
            prod_prop_code_WASTE_FRACTION = 26,
            prod_prop_code_ORGANIC_CONTROL_BODY = 27,
            prod_prop_code_KIND_OF_ARTICLE = 28,
            prod_prop_code_FEE = 29,
            prod_prop_code_COMMISSION = 30,
            prod_prop_code_TRADING_UNIT = 31,
            prod_prop_code_DEPOSIT_SYSTEM = 32,
            prod_prop_code_DEPOSIT_TYPE = 33
        };

        /// <summary>
        /// Every member is a two-letter code using the low two bytes, for example quantity_unit_BA
        /// = 66·256 + 65 = 16961.
        /// </summary>
        public enum quantity_unit
        {
            quantity_unit_unk = 0,
            quantity_unit_BA=(('B' << 8) + 'A'),
            quantity_unit_BC=(('B' << 8) + 'C'),
            quantity_unit_BG=(('B' << 8) + 'G'),
            quantity_unit_BO=(('B' << 8) + 'O'),
            quantity_unit_BX=(('B' << 8) + 'X'),
            quantity_unit_CS=(('C' << 8) + 'S'),
            quantity_unit_CT=(('C' << 8) + 'T'),
            quantity_unit_CX=(('C' << 8) + 'X'),
            quantity_unit_NE=(('N' << 8) + 'E'),
            quantity_unit_PX=(('P' << 8) + 'X'),
            quantity_unit_RO=(('R' << 8) + 'O'),
            quantity_unit_SA=(('S' << 8) + 'A')
        };

        /// <summary>
        /// Two- and three-letter codes share one list: reason_code_AA is 65·256 + 65 = 16705, while
        /// reason_code_NAA has the same low two bytes plus 'N' in the top byte, so the two remain
        /// separate values.
        /// </summary>
        public enum reason_code
        {
            reason_code_unk = 0,
            reason_code_AA=(('A' << 8) + 'A'),
            reason_code_ADR=(('A' << 16) + ('D' << 8) + 'R'),
            reason_code_AEO=(('A' << 16) + ('E' << 8) + 'O'),
            reason_code_DI=(('D' << 8) + 'I'),
            reason_code_EAB=(('E' << 16) + ('A' << 8) + 'B'),
            reason_code_FC=(('F' << 8) + 'C'),
            reason_code_IN=(('I' << 8) + 'N'),
            reason_code_MAC=(('M' << 16) + ('A' << 8) + 'C'),
            reason_code_NAA=(('N' << 16) + ('A' << 8) + 'A'),
            reason_code_PC=(('P' << 8) + 'C'),
            reason_code_RAA=(('R' << 16) + ('A' << 8) + 'A'),
            reason_code_SH=(('S' << 8) + 'H')
        };

        /// <summary>
        /// Packed the same way as reason_code; ref_code_BO holds the same number as
        /// quantity_unit_BO, but as members of different enums they are distinct types.
        /// </summary>
        public enum ref_code
        {
            ref_code_unk = 0,
            ref_code_AAA=(('A' << 16) + ('A' << 8) + 'A'),
            ref_code_AAB=(('A' << 16) + ('A' << 8) + 'B'),
            ref_code_AAG=(('A' << 16) + ('A' << 8) + 'G'),
            ref_code_AAJ=(('A' << 16) + ('A' << 8) + 'J'),
            ref_code_AAL=(('A' << 16) + ('A' << 8) + 'L'),
            ref_code_AAM=(('A' << 16) + ('A' << 8) + 'M'),
            ref_code_AAS=(('A' << 16) + ('A' << 8) + 'S'),
            ref_code_ABT=(('A' << 16) + ('B' << 8) + 'T'),
            ref_code_AER=(('A' << 16) + ('E' << 8) + 'R'),
            ref_code_AGG=(('A' << 16) + ('G' << 8) + 'G'),
            ref_code_AJS=(('A' << 16) + ('J' << 8) + 'S'),
            ref_code_ALQ=(('A' << 16) + ('L' << 8) + 'Q'),
            ref_code_ALO=(('A' << 16) + ('L' << 8) + 'O'),
            ref_code_API=(('A' << 16) + ('P' << 8) + 'I'),
            ref_code_ASI=(('A' << 16) + ('S' << 8) + 'I'),
            ref_code_AUD=(('A' << 16) + ('U' << 8) + 'D'),
            ref_code_AWR=(('A' << 16) + ('W' << 8) + 'R'),
            ref_code_BO=(('B' << 8) + 'O'),
            ref_code_BC=(('B' << 8) + 'C'),
            ref_code_CD=(('C' << 8) + 'D'),
            ref_code_DL=(('D' << 8) + 'L'),
            ref_code_MG=(('M' << 8) + 'G'),
            ref_code_OI=(('O' << 8) + 'I'),
            ref_code_PL=(('P' << 8) + 'L'),
            ref_code_PK=(('P' << 8) + 'K'),
            ref_code_POR=(('P' << 16) + ('O' << 8) + 'R'),
            ref_code_PP=(('P' << 8) + 'P'),
            ref_code_TIN=(('T' << 16) + ('I' << 8) + 'N'),
            ref_code_VM=(('V' << 8) + 'M')
        };

        /// <summary>
        /// Only three-letter codes; subj_code_AAJ equals ref_code_AAJ and tax_type_code_AAJ
        /// numerically, so only the enum type tells them apart.
        /// </summary>
        public enum subj_code
        {
            subj_code_unk = 0,
            subj_code_REG=(('R' << 16) + ('E' << 8) + 'G'),
            subj_code_AAK=(('A' << 16) + ('A' << 8) + 'K'),
            subj_code_AAJ=(('A' << 16) + ('A' << 8) + 'J'),
            subj_code_PMT=(('P' << 16) + ('M' << 8) + 'T'),
            subj_code_PRF=(('P' << 16) + ('R' << 8) + 'F'),
            subj_code_PRD=(('P' << 16) + ('R' << 8) + 'D'),
            subj_code_AAY=(('A' << 16) + ('A' << 8) + 'Y')
        };

        /// <summary>
        /// One-letter categories are bare character values (tax_category_code_E = 69), while
        /// two-letter ones fill two bytes (tax_category_code_AE = 65·256 + 69 = 16709).
        /// </summary>
        public enum tax_category_code
        {
            tax_category_code_unk = 0,
            tax_category_code_AE=(('A' << 8) + 'E'),
            tax_category_code_E='E',
            tax_category_code_Z='Z',
            tax_category_code_O='O',
            tax_category_code_IC=(('I' << 8) + 'C'),
            tax_category_code_S='S'
        };

        /// <summary>
        /// Both members are two-letter codes; tax_code_FC has the same number as reason_code_FC.
        /// </summary>
        public enum tax_code
        {
            tax_code_unk = 0,
            tax_code_VA=(('V' << 8) + 'A'),
            tax_code_FC=(('F' << 8) + 'C')
        };

        /// <summary>
        /// Mixes an ordinal with packed codes: ZF_INSURANCE_TAX is 1, while VAT is 86·65536 +
        /// 65·256 + 84 = 5652820. A packed three-letter value is at least 65536, so the ordinal
        /// cannot clash with it.
        /// </summary>
        public enum tax_type_code
        {
            tax_type_code_unk = 0,
            tax_type_code_ZF_INSURANCE_TAX = 1,
            tax_type_code_AAJ=(('A' << 16) + ('A' << 8) + 'J'),
            tax_type_code_VAT=(('V' << 16) + ('A' << 8) + 'T')
        };

        /// <summary>
        /// Nine one-digit codes stored as character values, '1' = 49 through '9' = 57, so
        /// transport_means_code_1 is 49 rather than 1.
        /// </summary>
        public enum transport_means_code
        {
            transport_means_code_unk = 0,
            transport_means_code_1 = ('1'),
            transport_means_code_2 = ('2'),
            transport_means_code_3 = ('3'),
            transport_means_code_4 = ('4'),
            transport_means_code_5 = ('5'),
            transport_means_code_6 = ('6'),
            transport_means_code_7 = ('7'),
            transport_means_code_8 = ('8'),
            transport_means_code_9 = ('9')
        };

    }
}
