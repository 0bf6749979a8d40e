/// <summary>
/// Declares a public class with no fields, constructors or methods at all.
/// </summary>
public class ii_password_l
{
}
