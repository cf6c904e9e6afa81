namespace ConfigConvert.Common
{
    /// <summary>
    /// The texts of the converter's messages by ID, with their values in {0} and {1}. A plug-in's
    /// list derives from this one and adds its own IDs.
    /// </summary>
    public class CConvertMsgList
    {
        public virtual string getMsg(long MsgID, string[] ValueList)
        {
            string format;
            switch (MsgID)
            {
                case 1: format = "The converter {0} cannot be loaded."; break;
                case 2: format = "The converter {0} has no type {1}."; break;
                case 3: format = "The type {1} of the converter {0} cannot be created."; break;
                case 4: format = "The conversion failed."; break;
                case 6: format = "The model {0} of category {1} is not in the catalogue."; break;
                case 7: format = "The model {0} is not in the catalogue."; break;
                case 8: format = "The category {0} of the model {1} is not in the catalogue."; break;
                case 11: format = "The I/O kind {0} is not in the catalogue."; break;
                default: return string.Format("Message {0}.", MsgID);
            }
            return string.Format(format, ValueList ?? new string[0]);
        }
    }
}
