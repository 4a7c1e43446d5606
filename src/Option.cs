/// <summary>
/// Pairs a button label from GetButtonText with an Apply action that implementers define.
/// </summary>
public interface Option
{
	string GetButtonText();
	void Apply();
}
