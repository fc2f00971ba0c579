/*
 * Declares three plain enums; an unset value of each defaults to its first member, Oldest or
 * NoChange.
 */
namespace RvDeepClean.ViewModels;

[System.Reflection.Obfuscation(Exclude = true)]
public enum DuplicateElemToKeep
{
    Oldest,
    Newest
}

[System.Reflection.Obfuscation(Exclude = true)]
public enum RvtRefType
{
    NoChange,
    Relative,
    Absolute
}

[System.Reflection.Obfuscation(Exclude = true)]
public enum RvtLinkWorkset
{
    NoChange,
    Common,
    Separate
}
