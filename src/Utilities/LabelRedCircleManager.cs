/*
 * Attaches a paint handler to a fixed set of labels, found by name on a form, and hands their
 * drawing to a CoordinateHighlightManager. The constructor looks the labels up once, searching all
 * nested child controls, then subscribes each one's Paint event. Callers later invalidate labels
 * to make the coordinate manager draw on them again, and Dispose detaches the handlers. A label
 * missing from the form at construction time is never managed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Gestao.Utilities
{
    public class LabelRedCircleManager
    {
        private readonly Form _parentForm;
        private readonly Dictionary<string, Label> _managedLabels;
        private readonly CoordinateHighlightManager _coordinateManager;
        
        public LabelRedCircleManager(Form parentForm, CoordinateHighlightManager coordinateManager)
        {
            // Both dependencies are required. Lookup and event wiring happen inside the
            // constructor, so the form's controls must already exist when this object is created.
            _parentForm = parentForm ?? throw new ArgumentNullException(nameof(parentForm));
            _coordinateManager = coordinateManager ?? throw new ArgumentNullException(nameof(coordinateManager));
            _managedLabels = new Dictionary<string, Label>();
            
            InitializeManagedLabels();
            AttachPaintEvents();
        }
        
        private void InitializeManagedLabels()
        {
            try
            {
                // Buscar e registrar todos os labels que precisam do desenho de círculo vermelho
                var labelNames = new[] { "label41", "label42", "label43", "label44", "label45" };
                
                foreach (string labelName in labelNames)
                {
                    // Passing true to Find searches nested containers. A name that matches no
                    // control, or matches a control that is not a Label, gives null and is
                    // skipped.
                    var control = _parentForm.Controls.Find(labelName, true).FirstOrDefault() as Label;
                    if (control != null)
                    {
                        _managedLabels[labelName] = control;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        private void AttachPaintEvents()
        {
            try
            {
                foreach (var kvp in _managedLabels)
                {
                    // Removing a handler that was never attached does nothing, so the removal is
                    // harmless the first time the events are wired.
                    var label = kvp.Value;
                    
                    // Remover evento anterior se existir (evitar duplicação)
                    label.Paint -= Label_Paint;
                    
                    // Adicionar evento de pintura
                    label.Paint += Label_Paint;
                    
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// Drawing goes through the coordinate manager using the label's own Graphics, so
        /// coordinates are relative to the label's client area. Any exception is swallowed so the
        /// label's repaint continues.
        /// </summary>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender is Label label)
                {
                    _coordinateManager.DrawRedCircleAroundLabel(e.Graphics, label);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Each Invalidate queues a repaint, which runs Label_Paint again for that label.
        /// </summary>
        public void InvalidateAllLabels()
        {
            try
            {
                foreach (var label in _managedLabels.Values)
                {
                    label.Invalidate();
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        /// <summary>
        /// The key is the control name used during lookup; an unknown name is ignored.
        /// </summary>
        public void InvalidateLabel(string labelName)
        {
            try
            {
                if (_managedLabels.TryGetValue(labelName, out Label label))
                {
                    label.Invalidate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Only labels that were found are stored, so every entry reports OK.
        /// </summary>
        public string GetDebugInfo()
        {
            var info = new System.Text.StringBuilder();
            info.AppendLine("=== DEBUG LABEL RED CIRCLE MANAGER ===");
            info.AppendLine($"Labels gerenciados: {_managedLabels.Count}");
            
            foreach (var kvp in _managedLabels)
            {
                info.AppendLine($"  {kvp.Key}: {(kvp.Value != null ? "OK" : "NULL")}");
            }
            
            return info.ToString();
        }
        
        /// <summary>
        /// Detaches the paint handlers and empties the map; after this, the invalidation methods do
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Remover eventos para evitar vazamentos de memória
                foreach (var label in _managedLabels.Values)
                {
                    if (label != null)
                    {
                        label.Paint -= Label_Paint;
                    }
                }
                
                _managedLabels.Clear();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
