/*
 * Turns objects into text cookies and back, so that saved state (QAT content, ribbon state) can
 * name the objects it refers to.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public interface IPersistentObjectSource
    {
        [PublicApi]
        string GetCookieForObject(object obj);

        [PublicApi]
        object GetObjectFromCookie(string cookie);
    }
}
