/*
 * Defines a fixed set of named section values whose integer values run from zero upward in
 * declaration order.
 */
namespace ShareCode
{
    public enum CurrentWebView
    {
        Homepage,
        ContenutiGenerali,
        QualeImpresa,
        Login,
        Register,
        SpecialContent,
        Eventi,
        Prezidenza,
        Social,
        Twitter,
        Youtube,
        Calendar,
        Feedback,
        Facebook
    }
}
