/*
 * Base for preset circuit builders: generate fixes the order of steps, subclasses supply
 * generateContent and getHeight, and the enum value decides which surrounding steps run.
 * Variations keep the existing sub-buttons. Menu parents skip the grid reset and the final height,
 * info message, toast and redraw steps.
 */
using UnityEngine;

public abstract class DefaultCircuitGenerator
{
    protected GridManager gridManager;
    protected DefaultCircuitExtension.DefaultCircuit defaultCircuit;

    protected abstract void generateContent();
    protected abstract int getHeight();

    public DefaultCircuitGenerator(GridManager gridManager, DefaultCircuitExtension.DefaultCircuit defaultCircuit)
    {
        this.gridManager = gridManager;
        this.defaultCircuit = defaultCircuit;
    }

    public void generate() {
        if (!defaultCircuit.isVariation())
        {
            HeaderController.getInstance().clearSubButtons();
        }
        if (!defaultCircuit.opensSubHeader())
        {
            gridManager.resetCircuit();
        }
        // For non-parent presets, this runs after resetCircuit, so content is written onto a
        // freshly reset grid.
        generateContent();
        if (!defaultCircuit.opensSubHeader()) {
            GridManager.setHeight(getHeight());
            if (defaultCircuit.getDescription() != null)
            {
                InfoMessageManager.getInstance().set(defaultCircuit);
            } 
            ToastManager.getInstance().clear();
            gridManager.generateQubitLines();
            gridManager.disableOutOfRangeTiles();
        }
    }
}
