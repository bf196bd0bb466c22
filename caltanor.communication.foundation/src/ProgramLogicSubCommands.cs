/*
 * Program logic sub-command codes with explicit anchors and gaps between them. Members without a
 * value take the previous value plus one.
 */
namespace caltanor.communication.foundation
{
	public enum ProgramLogicSubCommands : int
    {
		MPS_scanmode			= 1,
		/// <summary>
		/// Code 2 is unassigned. Counting on from this 3, adjustrows lands on 14, which leaves 15
		/// and 16 free before addcoil.
		/// </summary>
		MPS_scanquery			= 3,
		MPS_assignIODir,
		MPS_queryIODir,
		MPS_readlad,
		MPS_writelad,
		MPS_extendlad,
		MPS_contractlad,
		MPS_readsizecrc,
		MPS_setprogramcrc,
		MPS_addladdevice,
		MPS_delladdevice,
		MPS_adjustrows,
		MPS_addcoil				= 17,
		MPS_removecoil,
		MPS_searchlad			= 20,
		MPS_qladends			= 23,
		MPS_enable				= 27,
		MPS_disable,
		MPS_forceoff			= 30,
		MPS_forceon,
		MPS_reportnetstates		= 33,
		MPS_qregvalues			= 35,
		MPS_forcereg			= 37,
		MPS_qdiscretestates		= 39,
		MPS_clearlad			= 43,
		MPS_searchldr			= 45
	};
}
