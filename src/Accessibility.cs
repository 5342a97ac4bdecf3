/*
 * Member access levels as an enum, numbered from Private (0) to Public (5).
 */
namespace ClassHierarchyViewer
{
    enum Accessibility
    {
        Private = 0,
        FamilyAndAssembly,
        Family,
        Assembly,
        FamilyOrAssembly,
        Public
    }
}
