// Namensraum, den using-Zeilen nennen, ohne etwas daraus zu brauchen (die Basisklassen liegen in
// weldevia unter weldevia).
namespace Dorrinex.CLI.BO
{
}
