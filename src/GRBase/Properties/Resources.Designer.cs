using System.Drawing;
using System.Resources;

namespace GRBase.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("RenvoLio.GRBase.Properties.Resources", typeof(Resources).Assembly));

        private static Bitmap imagem(string nome) => (Bitmap)ResourceManager.GetObject(nome);

        internal static Bitmap arrow_down => imagem(nameof(arrow_down));
        internal static Bitmap arrow_left => imagem(nameof(arrow_left));
        internal static Bitmap arrow_right => imagem(nameof(arrow_right));
        internal static Bitmap arrow_undo => imagem(nameof(arrow_undo));
        internal static Bitmap arrow_up => imagem(nameof(arrow_up));
        internal static Bitmap collapsed => imagem(nameof(collapsed));
        internal static Bitmap copiar => imagem(nameof(copiar));
        internal static Bitmap editar => imagem(nameof(editar));
        internal static Bitmap excel => imagem(nameof(excel));
        internal static Bitmap excluir => imagem(nameof(excluir));
        internal static Bitmap expanded => imagem(nameof(expanded));
        internal static Bitmap filtro => imagem(nameof(filtro));
        internal static Bitmap incluir => imagem(nameof(incluir));
        internal static Bitmap list_add => imagem(nameof(list_add));
        internal static Bitmap list_remove => imagem(nameof(list_remove));
        internal static Bitmap page_paste => imagem(nameof(page_paste));
        internal static Bitmap preferencias => imagem(nameof(preferencias));
        internal static Bitmap salvar => imagem(nameof(salvar));
        internal static Bitmap visualizar_impressao => imagem(nameof(visualizar_impressao));
    }
}
