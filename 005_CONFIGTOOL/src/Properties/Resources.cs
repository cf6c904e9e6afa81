/*
 * Exposes localized text entries as static read-only string properties. Each property fetches one
 * named entry through the class's ResourceManager, using the culture held in resourceCulture.
 * Nothing is stored or cached here: every read does a fresh lookup, so the text follows whatever
 * resourceCulture holds at that moment. Each property's lookup key is the same text as its own
 * name, so property and resource entry are tied together only by that quoted string. The
 * properties do not depend on one another and can be read in any order.
 */
namespace CONFIGTOOL.Properties {
    internal partial class Resources {
        
        /// <summary>
        /// The quoted key, not the property name, decides which entry is fetched. Renaming the
        /// property leaves the lookup unchanged. Editing the quoted string points it at a different
        /// entry or at none, and the compiler catches neither.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0101 {
            get {
                // With the standard resource manager, an entry missing from the chosen culture
                // falls back to parent cultures and then to the neutral resources. If no entry by
                // this name exists anywhere, the result is null rather than an exception, so
                // callers that concatenate or measure this value must allow for null.
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0101", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0102 {
            get {
                // Every getter is static and takes no argument, so the only inputs are the key and
                // resourceCulture. resourceCulture is read at call time, not captured when the
                // class loads. With the standard resource manager, a null culture means the
                // current thread's UI culture is used.
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0102", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0103 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0103", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0104 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0104", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0105 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0105", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffixes jump from 0105 to 0110 here. Nothing in these getters treats the suffix as
        /// a number or iterates over the run, so adding or removing one of these keys changes no
        /// other property.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0110 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0110", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0111 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0111", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0112 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0112", resourceCulture);
            }
        }
        
        /// <summary>
        /// The run from 0148 to 0157 includes suffixes with letters, from 014A to 014F. The key is
        /// compared as text, and by default the standard lookup is case-sensitive, so 014A and 014a
        /// would be different keys.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0148 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0148", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0149 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0149", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix is copied into the key exactly as written. A getter whose name and quoted key
        /// drift apart, for example by a changed letter in only one of them, compiles but silently
        /// fetches another entry or null.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME014A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME014A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME014B {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME014B", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME014C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME014C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME014D {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME014D", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME014E {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME014E", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME014F {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME014F", resourceCulture);
            }
        }
        
        /// <summary>
        /// After 014F the keys continue at 0150 as separate entries. A caller that wants the text
        /// for a given suffix has to name the property directly, because no accessor here builds
        /// the key from a value.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0150 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0150", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0151 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0151", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0152 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0152", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0153 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0153", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0154 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0154", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0155 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0155", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0156 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0156", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME0157 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME0157", resourceCulture);
            }
        }
        
        /// <summary>
        /// NAME112 and NAME113 differ from NAME0112 and the 0113-style names only by the leading
        /// zero, yet they are separate keys. Each resolves to its own entry, so editing the text of
        /// one leaves the other untouched.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME112 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME112", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property and NAME112 one after the other performs two independent lookups.
        /// No result is shared between near-identical names, and either can be null on its own if
        /// its entry is absent.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_NAME113 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_NAME113", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is immutable and is not tied to later culture changes. A caller that
        /// keeps it will keep the old language after resourceCulture changes; re-reading the
        /// property is what picks up the new culture.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_OK_DATA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_OK_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        /// If no resource set can be found at all for the culture, and there are no neutral
        /// resources either, the standard GetString throws MissingManifestResourceException instead
        /// of returning null. That failure hits every property in this class alike, not just this
        /// one.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_OVER_F_BADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_OVER_F_BADD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_OVER_STEP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_OVER_STEP", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_OVER_WORD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_OVER_WORD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_OWN_TYPE_CODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_OWN_TYPE_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// PBMO2 and PBMO3 share a stem but are two unrelated lookups. Adding a PBMO4 entry to the
        /// resources would not make it reachable until a matching property with that exact key is
        /// declared.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_PBMO2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_PBMO2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_PBMO3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_PBMO3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_PBMSXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_PBMSXNO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three POD_DPERR keys are grouped only by name. Declaration order has no effect on
        /// lookup, so moving or sorting these getters changes nothing at run time.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POD_DPERR_ADDRESS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POD_DPERR_ADDRESS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POD_DPERR_CHECK_DATA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POD_DPERR_CHECK_DATA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POD_DPERR_READ_DATA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POD_DPERR_READ_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entry text is returned as stored, with no trimming, formatting or placeholder
        /// substitution in the getter. Any markers inside an entry are left for the caller to fill.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POSITIONCODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POSITIONCODE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POU_WADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POU_WADD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POU_WADD_ERR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POU_WADD_ERR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POUNO_BIN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POUNO_BIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// POUTYPE_00, _04, _08 and _DEF are four separate keys. Nothing here picks one of them
        /// from a value, so any mapping from a code to one of these properties lives with the
        /// caller.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_00 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_00", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_04", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_08", resourceCulture);
            }
        }
        
        /// <summary>
        /// This DEF entry is returned only when this property itself is read. A missing sibling key
        /// yields null rather than falling back to this text, so any default choice has to be made
        /// by the caller.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_DEF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_POUTYPE_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        /// PRTCL_DP, PRTCL_SP and PRTCL_STA each fetch their own entry. A translation that lacks
        /// one of them still returns the neutral text for that key alone, without affecting the
        /// other two.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_PRTCL_DP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_PRTCL_DP", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_PRTCL_SP {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_PRTCL_SP", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_PRTCL_STA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_PRTCL_STA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RAS_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RAS_NO", resourceCulture);
            }
        }
        
        /// <summary>
        /// RCV_FC and SND_FC further down pair by name only. They share no code and can be
        /// localized or removed independently.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RCV_FC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RCV_FC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RMS_ERRCODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RMS_ERRCODE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RMS_STTYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RMS_STTYPE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RUN_MODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RUN_MODE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RUN_RROMCD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RUN_RROMCD", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_RUNCPU_SXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_RUNCPU_SXNO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SBM_ keys from here through SBM_WADD form the longest run sharing a stem. Each is
        /// still a separate string lookup, so a gap in one translation shows up only in that
        /// property.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_ERRINF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_ERRINF", resourceCulture);
            }
        }
        
        /// <summary>
        /// MCSTA1, MCSTA2 and MCSTA3 are numbered in the key text only. Reading them in a loop is
        /// not possible here, since each must be accessed through its own property.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_MCSTA1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_MCSTA1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_MCSTA2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_MCSTA2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_MCSTA3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_MCSTA3", resourceCulture);
            }
        }
        
        /// <summary>
        /// MSGREQ and MSGSTA, like RDREQ/RDSTT and SETREQ/SETSTT below, are paired by name but
        /// fetched separately. Changing one key of a pair never changes the other.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_MSGREQ {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_MSGREQ", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_MSGSTA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_MSGSTA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_RDREQ {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_RDREQ", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_RDSTT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_RDSTT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_SETREQ {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_SETREQ", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_SETSTT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_SETSTT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_TFSTA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_TFSTA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SBM_WADD {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SBM_WADD", resourceCulture);
            }
        }
        
        /// <summary>
        /// SCGNO_BIN follows the same _BIN naming as POUNO_BIN and SYSNO_BIN, but all three are
        /// plain text lookups. No numeric conversion or binary handling happens in these getters.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGNO_BIN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGNO_BIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SCGTYPE suffixes run 02, 06, 08, 0A, 0C and then DEF. As with POUTYPE, the suffix is
        /// part of the key text only and is never parsed.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_06 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_06", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_08 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_08", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_0A {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_0A", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_0C {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_0C", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_DEF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SCGTYPE_DEF", resourceCulture);
            }
        }
        
        /// <summary>
        /// SL_SLAVENO and SL_STATUS fetch independently. An empty string stored in the resources
        /// would be returned as empty, which differs from the null returned for an absent key.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SL_SLAVENO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SL_SLAVENO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SL_STATUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SL_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is passed as a literal each time, so looking this entry up costs one
        /// resource-set lookup per read. A caller reading it many times for the same culture can
        /// hold the result.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SND_FC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SND_FC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SNDSTS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SNDSTS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SRM_STA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SRM_STA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SW_PRCNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SW_PRCNO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SX_ keys from here to SX_TYPEF share a stem that is close to SXBUS_NO and SXMSG_
        /// below. Only the exact quoted text separates them, so copy-editing these keys needs care.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SX_STATUS {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SX_STATUS", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SX_SXBUSF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SX_SXBUSF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SX_SXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SX_SXNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SX_SYSMNGF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SX_SYSMNGF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SX_TYPEF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SX_TYPEF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SXBUS_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SXBUS_NO", resourceCulture);
            }
        }
        
        /// <summary>
        /// SXMSG_DA, SXMSG_FC and SXMSG_SA differ only in their last two letters. Swapping two of
        /// these strings would compile cleanly and show the wrong text at run time.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SXMSG_DA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SXMSG_DA", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SXMSG_FC {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SXMSG_FC", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SXMSG_SA {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SXMSG_SA", resourceCulture);
            }
        }
        
        /// <summary>
        /// SYD_INWORDF and SYS_INWORDF further down differ by a single letter, as do the OUTWORDF
        /// pair. A one-letter slip in a key silently fetches the other entry instead of failing.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYD_INWORDF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYD_INWORDF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYD_OUTWORDF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYD_OUTWORDF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYS_INWORDF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYS_INWORDF", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYS_OUTWORDF {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYS_OUTWORDF", resourceCulture);
            }
        }
        
        /// <summary>
        /// SYSDO_SXNO and SYSDOSXNO on the next property differ only by an underscore, yet they are
        /// two distinct entries. The lookup does not normalize separators.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYSDO_SXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYSDO_SXNO", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because this key and SYSDO_SXNO both exist, deleting either resource entry makes only
        /// its own property return null, while the other keeps working.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYSDOSXNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYSDOSXNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYSNO_BIN {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYSNO_BIN", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_SYSWDT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_SYSWDT", resourceCulture);
            }
        }
        
        /// <summary>
        /// These getters keep no state of their own, and the standard resource manager may be read
        /// from several threads at once. Concurrent reads of this or any other property therefore
        /// need no locking here.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_TACTTIME {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_TACTTIME", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_UNIT_NO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_UNIT_NO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_UNMOUNTING {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_UNMOUNTING", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_UROM_MTYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_UROM_MTYPE", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_UROM_TYPE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_UROM_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// USE_TACT and TACTTIME above share part of their text but are unrelated lookups. Neither
        /// getter reads the other.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_USE_TACT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_USE_TACT", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_USER_ROM_TYPE_CODE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_USER_ROM_TYPE_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        /// WORDCNT01 to WORDCNT04 are four numbered keys with no shared accessor. Code that needs
        /// the text for a given count must choose among these properties itself.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_WORDCNT01 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_WORDCNT01", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_WORDCNT02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_WORDCNT02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_WORDCNT03 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_WORDCNT03", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_WORDCNT04 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_WORDCNT04", resourceCulture);
            }
        }
        
        /// <summary>
        /// WRT_SCTNO and WRTE_SCTNO on the next property differ by one letter and are separate
        /// entries. Each returns null independently if its own entry is missing.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_SYSALH_WRT_SCTNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_WRT_SCTNO", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_SYSALH_WRTE_SCTNO {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_SYSALH_WRTE_SCTNO", resourceCulture);
            }
        }
        
        /// <summary>
        /// TITLE sits outside the SYSALH stem but is fetched by the same mechanism. The name prefix
        /// has no effect on how an entry is found or which culture is used.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_TITLE {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// TYPE_INF_ALL and TYPE_INF_ALL1 are two separate keys. The trailing digit is part of the
        /// name, not an index into a list.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_TYPE_INF_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INF_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INF_ALL1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INF_ALL1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TYPE_INF_ES_ALL and its ALL1 variant mirror the pair above by name only. Each fetches
        /// its own entry, and neither falls back to the other.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_TYPE_INF_ES_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INF_ES_ALL", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INF_ES_ALL1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INF_ES_ALL1", resourceCulture);
            }
        }
        
        /// <summary>
        /// INFO1 through INFO7 are seven independent keys. There is no count or collection behind
        /// them, so adding an eighth requires both a resource entry and a new property with the
        /// same exact key.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO1 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO1", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO3 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO3", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO4 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO4", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO5 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO5", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO6 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO6", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_DRAS_TYPE_INFO7 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_TYPE_INFO7", resourceCulture);
            }
        }
        
        /// <summary>
        /// UNIT_TYPE_INF_ALL is distinct from TYPE_INF_ALL above, even though one name contains the
        /// other. The lookup matches whole keys only, never prefixes.
        /// </summary>
        internal static string PLC_ONL_IDS_DRAS_UNIT_TYPE_INF_ALL {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_DRAS_UNIT_TYPE_INF_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ERR_ entries from here on use the same lookup pattern as the rest. Any check on
        /// whether their text is present, or any choice of when to show it, is left to the caller.
        /// </summary>
        internal static string PLC_ONL_IDS_ERR_CLIB_PACKAGE_NOT_IMPLEMENT_VAR {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_CLIB_PACKAGE_NOT_IMPLEMENT_VAR", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_ESXIF_V02 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_ESXIF_V02", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_FLASH_PROTECT {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_FLASH_PROTECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PASSWORD_ keys that follow are ordinary text lookups with identical behavior. A
        /// missing translation falls back to the neutral entry, and an entirely absent key yields
        /// null.
        /// </summary>
        internal static string PLC_ONL_IDS_ERR_PASSWORD_CUSTOMIZE_ERROR_DEBUG {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PASSWORD_CUSTOMIZE_ERROR_DEBUG", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_PASSWORD_DLOAD_LEVEL2 {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PASSWORD_DLOAD_LEVEL2", resourceCulture);
            }
        }
        
        internal static string PLC_ONL_IDS_ERR_PASSWORD_DLOAD_PGNG_SYSOK {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PASSWORD_DLOAD_PGNG_SYSOK", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every property in this block, the quoted key repeats the property name exactly.
        /// Keeping the two identical is what lets a reader find the resource entry from the
        /// property.
        /// </summary>
        internal static string PLC_ONL_IDS_ERR_PASSWORD_JYOUTYOU_CPU {
            get {
                return ResourceManager.GetString("PLC_ONL_IDS_ERR_PASSWORD_JYOUTYOU_CPU", resourceCulture);
            }
        }
    }
}
