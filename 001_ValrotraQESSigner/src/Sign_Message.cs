namespace Valrotra.QESSigner
{
}
