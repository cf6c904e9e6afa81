/*
 * Relays click notifications that arrive through the control's event interface to the owning
 * wrapper object.
 */
namespace AxRalvaRel
{
    public  class AxGraphCtlEventMulticaster : RalvaRel._IGraphCtlEvents
    {
        
        private AxRalvaRel.AxGraphCtl parent;
        
        public AxGraphCtlEventMulticaster(AxRalvaRel.AxGraphCtl parent)
        {
            this.parent = parent;
        }
        
        public virtual void OnClick()
        {
            System.EventArgs e = new System.EventArgs();
            // The wrapper itself is passed as the sender argument, along with empty event data.
            this.parent.RaiseOnOnClick(this.parent, e);
        }
    }
}
