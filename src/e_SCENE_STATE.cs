/// <summary>
/// Has no named members; a variable of it defaults to an unnamed zero.
/// </summary>
public enum e_SCENE_STATE {
}
