/*
 * Common contract for views that presenters fill and read.
 */
using MVPClassLib.General;

namespace MVPClassLib.Views;

public interface IView
{
    void ClearVariables();
    int KeyId { get; }
    Message errorMessage { get; set; }
    int UserId { get; set; }
    bool validateUI();
}
