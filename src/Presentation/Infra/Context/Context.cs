/*
 * Holds the application's display name, used as a message box caption.
 */
namespace Presentation.Infra.Context
{
    public static class Context
    {
        public const string NomeDoAplicativo = "RenvoLio";
    }
}
