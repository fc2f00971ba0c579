// The records name these markers as Core.*; every other file names them unqualified, so one alias
// per marker makes both spellings the same type.
global using BindingContext = Core.BindingContext;
global using IIdentified = Core.IIdentified;
global using IValueSet = Core.IValueSet;
global using IDescribable = Core.IDescribable;
global using IDetailed = Core.IDetailed;
