/// <summary>
/// Has no fields or behaviour; its only member is an empty parameterless constructor.
/// </summary>
public class SafeEmptyReplay
{
    

	public SafeEmptyReplay()
	{
	}
	
	   
}
