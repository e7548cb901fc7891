/// <summary>
/// Holds an account's email, user name, password, country and age flag, where isOver18 starts
/// false.
/// </summary>
public class AccountData
{
    public string email;
    public string userName;
    public string password;
	public string country;
	public bool isOver18 = false;
}
