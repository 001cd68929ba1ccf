/// <summary>
/// Codes for three objective magnifications, numbered from 1, so zero names none.
/// </summary>
public enum ObjectiveMagnificationCode
{
    x20 = 1,
    x10 = 2,
    x04 = 3,
}
