// Imported by the notification and daily-bonus popups, which use no type from it.
namespace CasinoProtocol
{
}
