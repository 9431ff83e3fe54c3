// Stand-in for the host application (not the project's code): its entity model, the working-copy pool
// and the entity wrappers that the property dialogs edit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using torneTec.SystemDesk.Components.Pool;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace torneTec.SystemDesk.Entities.EntityFoundation
{
    /// <summary>Names the entity type that a property dialog is opened for.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class EntityTypeAttribute : Attribute
    {
        public EntityTypeAttribute(Type entityType) { EntityType = entityType; }

        public Type EntityType { get; }
    }
}

namespace torneTec.SystemDesk.Entities.EntityFoundation.Core
{
    public interface IEntityId
    {
    }

    public interface INamedEntity
    {
        string Name { get; }
    }

    public abstract class BaseElement : IEntityId
    {
        public static IPoolDialogHelper Pool { get; } = new DialogPool();

        public BaseElement Owner { get; set; }

        /// <summary>A blank placeholder image of one tree-icon size.</summary>
        public static Image DefaultImageOfElement<T>() => new Bitmap(16, 16);

        /// <summary>A copy with the same owner; what the element holds is copied, not shared.</summary>
        public BaseElement Copy()
        {
            var copy = (BaseElement)MemberwiseClone();
            copy.CopyChildrenFrom(this);
            return copy;
        }

        /// <summary>Takes over the whole state of <paramref name="source"/>, a copy of this element.</summary>
        public void Assign(BaseElement source)
        {
            for (var type = GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(this, field.GetValue(source));
                }
            }

            CopyChildrenFrom(source);
        }

        /// <summary>Replaces the children taken over from <paramref name="source"/> by copies owned by this element.</summary>
        protected virtual void CopyChildrenFrom(BaseElement source)
        {
        }
    }

    public class NamedEntity : BaseElement, INamedEntity
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsLibraryElement { get; set; }

        /// <summary>The path of the element in the model, e.g. /Pkg/Ecu/Os/Res1.</summary>
        public string QualifiedName => (Owner as NamedEntity)?.QualifiedName + "/" + Name;

        public override string ToString() => Name;
    }
}

namespace torneTec.SystemDesk.Components.Pool
{
    public interface IPoolDialogHelper
    {
        object OpenDialog(IEntityId entity, object dialog);

        void ApplyDialog();

        void CancelDialog();
    }

    /// <summary>Hands out working copies; the innermost open dialog's copy is applied or dropped.</summary>
    public class DialogPool : IPoolDialogHelper
    {
        private readonly Stack<KeyValuePair<BaseElement, BaseElement>> open = new Stack<KeyValuePair<BaseElement, BaseElement>>();

        public object OpenDialog(IEntityId entity, object dialog)
        {
            var kept = (BaseElement)entity;
            var copy = kept.Copy();
            open.Push(new KeyValuePair<BaseElement, BaseElement>(kept, copy));
            return copy;
        }

        public void ApplyDialog() => open.Peek().Key.Assign(open.Peek().Value);

        public void CancelDialog() => open.Pop();
    }
}

namespace torneTec.SystemDesk.Entities.EntityFoundation.EntityWrappers
{
    public class BaseEntityWrapper<T> : INameDescriptionData where T : NamedEntity
    {
        protected readonly T entity;

        public BaseEntityWrapper(T entity) { this.entity = entity; }

        public string EntityName { get => entity.Name; set => entity.Name = value; }

        public string Description { get => entity.Description; set => entity.Description = value; }

        public bool IsNameWriteable => true;

        public bool IsDescriptionWriteable => true;

        public bool IsValid => !string.IsNullOrEmpty(entity.Name);

        public string DialogCaption => typeof(T).Name + ": " + entity.Name;
    }

    public class IdentifiableEntityWrapper<T> : BaseEntityWrapper<T> where T : NamedEntity
    {
        public IdentifiableEntityWrapper(T entity) : base(entity) { }

        public bool IsLibraryEntity => entity.IsLibraryElement;
    }
}
