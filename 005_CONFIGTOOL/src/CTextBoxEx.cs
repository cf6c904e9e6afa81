/*
 * Declares an empty class whose constructor does nothing and which holds no state.
 */
namespace CONFIGTOOL
{
    class CTextBoxEx
    {
        public CTextBoxEx()
        {

        }
    }
}
