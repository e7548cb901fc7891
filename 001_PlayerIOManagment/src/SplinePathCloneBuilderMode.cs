using UnityEngine;


/// <summary>
/// Cloning classification.
/// </summary>
public enum SplinePathCloneBuilderMode
{
    CloneIndividual, CloneGroup,
}
