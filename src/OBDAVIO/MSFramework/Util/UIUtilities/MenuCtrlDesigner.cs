using System.Web.UI.Design;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
	/// <summary>
	/// Designer for the menu control.
	/// </summary>
	public class MenuCtrlDesigner : System.Web.UI.Design.ControlDesigner
	{
		
		public MenuCtrlDesigner()
		{
			
		}
		
		/// <summary>
		/// The designed control is kept when Initialize runs.
		/// </summary>
		private TCSMSFrameworkMenu menuctrl;
		/// <summary>
		/// Content to be present in Menu control at the time of Designing.
		/// </summary>
		public override string GetDesignTimeHtml() 		
		{ 
			// Fixed placeholder markup is shown in the designer instead of running the XSL
			// transform.
			return "<div id='div1' style='align: center; COLOR:Blue; valign: middle; background-color:FFCC66;border-width:2px;' >Menu Table Here</div>"; 
		}
		
		/// <summary>
		/// Set the Control's Component to Designer.
		/// </summary>
		/// <param name="component">The menu control being designed.</param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			menuctrl = (TCSMSFrameworkMenu)component;                
			base.Initialize(component);
		}
	}
}
