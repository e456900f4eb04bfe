/*
 * Stand-in for the outside skin library LeSkin, which can't be had here. BSQItem.cs imports its
 * namespace but calls nothing in it, so the namespace stays empty.
 */
namespace LeSkin
{
}
