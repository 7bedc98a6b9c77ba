/*
 * Defines two enumerations whose explicit integer values name UI technologies and wait-for-ready
 * levels, from none to complete.
 */
namespace UiPath {
    
    public enum UiTechnology {
        
        // Fields
        UI_WIN32 = 0,
        UI_AA = 1,
        UI_JAVA = 2,
        UI_HTML = 3,
        UI_OTHER = 4
    }
    
    public enum UiWaitForReadyLevels {
        
        // Fields
        UI_WFR_NONE = 0,
        UI_WFR_INTERACTIVE = 1,
        UI_WFR_COMPLETE = 2
    }
}
