namespace DorveMex.MVVMView;

/// <summary>
/// FR: Affiche les paramètres liés à un accord
/// USA: Displays the parameters related to a chord
/// UK: Shows the parameters assigned to a chord
/// ES: Mostrar los parámetros aplicados a un acorde
/// DE: Zeigt die Parameter, die einem Akkord zugeordnet sind
/// ZH: 显示分配给和弦的参数
/// RU: Показывает параметры, присвоенные аккорду
/// PT: As definições dos parâmetros associados a um acorde
/// JA: コードに割り当てられたパラメータを表示
/// AR: يعرض المعلمات المرتبطة بالحروف
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OneChordPage : ContentPage
{
}
