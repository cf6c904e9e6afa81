/*
 * Records one failure entry attached to a module: its index in a failure list, whether it is
 * heavy, light or a configuration error, and a focus flag.
 */
namespace SxRas
{
    public class ModuleFailureStatus
    {
        bool m_bHeavyFailure;
        bool m_bLightFailure;
        bool m_bConfigError;
        bool m_bFocus;
        int m_iFailureListIndex;

        /// <summary>
        /// A configuration error overrides the other inputs. With bConfigErr true, both heavy and
        /// light stay false and m_bFocus keeps its default of false whatever bFocus says. Otherwise
        /// exactly one of heavy or light is set.
        /// </summary>
        public ModuleFailureStatus(int iFailureListIndex, bool bHeavy, bool bConfigErr, bool bFocus)
        {
            m_iFailureListIndex = iFailureListIndex;
            m_bConfigError = bConfigErr;
            m_bHeavyFailure = false;
            m_bLightFailure = false;
            if (!m_bConfigError)
            {
                if (bHeavy)
                {
                    m_bHeavyFailure = true;
                }
                else
                {
                    m_bLightFailure = true;
                }
                m_bFocus = bFocus;
            }

        }

        public int FailureListIndex
        {
            get { return m_iFailureListIndex; }
        }

        public bool HeavyFailure
        {
            get { return m_bHeavyFailure; }
        }

        public bool LightFailure
        {
            get { return m_bLightFailure; }
        }

        public bool ConfigError
        {
            get { return m_bConfigError; }
        }

        public bool Focus
        {
            get { return m_bFocus; }
        }
    }
}
