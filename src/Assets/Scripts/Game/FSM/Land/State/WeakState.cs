/// <summary>
/// A land state in which CanMove returns false and every lifecycle method does nothing.
/// </summary>
public class WeakState : LandState {
	public override bool CanMove() {
		return false;
	}
	public override void End() {
	}
	public override void Init(string param) {
	}
	public override void Start() {
	}
	public override void Update() {
	}
}
