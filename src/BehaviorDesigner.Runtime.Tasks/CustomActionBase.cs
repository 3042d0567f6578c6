using ARP.APR.Scripts;

namespace BehaviorDesigner.Runtime.Tasks
{
	public class CustomActionBase : Action
	{
		protected TaskStatus _curStatus;

		protected APRController APR_Player
		{
			get
			{
				// Looked up on every access, so a removed controller reads as null and makes
				// dependent tasks succeed.
				return base.GetComponent<APRController>();
			}
		}

		// Failure keeps a living fighter acting; Success once it is dead or gone
		public override TaskStatus OnUpdate()
		{
			this._curStatus = (this.APR_Player == null || this.APR_Player.Hp <= 0) ? TaskStatus.Success : TaskStatus.Failure;
			return this._curStatus;
		}
	}
}
